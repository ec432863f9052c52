using System;

namespace CyveTix.Game.Data {
    /// <summary>
    /// The definition of one statistic. A GroupId names the mode statistic that a game statistic
    /// gathers.
    /// </summary>
    [Serializable]
    public class StatisticsData {
        public string Id = string.Empty;
        public string GroupId = string.Empty;
        public StatisticsCalculation CalculationType;

        public bool HasGroup {
            get {
                return !string.IsNullOrEmpty(GroupId);
            }
        }
    }
}
