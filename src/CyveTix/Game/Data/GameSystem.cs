using System;
using System.Collections.Generic;

namespace CyveTix.Game.Data {
    /// <summary>
    /// The top of the chain that GameData.Find falls through to.
    /// </summary>
    [Serializable]
    public class GameSystem : IStatisticsValueFinder {
        public List<StatisticsValue> Statistics = new List<StatisticsValue>();

        #region Interface
        /// <summary>
        /// Searches the system's statistics by ordinal Id; null on a miss, as there is no level
        /// above.
        /// </summary>
        public StatisticsValue Find(string id) {
            foreach(StatisticsValue value in Statistics) {
                if(string.Equals(id, value.Id)) {
                    return value;
                }
            }
            return null;
        }

        public IStatisticsValueFinder GetOwner() {
            return null;
        }
        #endregion
    }
}
