namespace CyveTix.Game.UI
{
    /// <summary>
    /// A dialog that refits its RectTransforms every frame while it is shown.
    /// </summary>
    public interface IRectTransformUpdate
    {
        void UpdateTransform();
    }
}
