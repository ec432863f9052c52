namespace CyveTix.Game.Data {
    /// <summary>
    /// A level of the chain mode, game, system that statistics are looked up through.
    /// </summary>
    public interface IStatisticsValueFinder {
        StatisticsValue Find(string id);
        IStatisticsValueFinder GetOwner();
    }
}
