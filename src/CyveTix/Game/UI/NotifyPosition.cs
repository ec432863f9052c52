namespace CyveTix.Game.UI
{
    /// <summary>
    /// Where a notification stands in its parent.
    /// </summary>
    public enum NotifyPosition
    {
        Top,
        Center,
        Bottom
    }
}
