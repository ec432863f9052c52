using System;
using System.Collections.Generic;

namespace CyveTix.Game.Data {
    /// <summary>
    /// The values of one statistic. GameData and GameMode load saved values only into five-entry
    /// arrays, so Values has five entries by default.
    /// </summary>
    [Serializable]
    public class StatisticsValue {
        public string Id = string.Empty;
        public double[] Values = new double[5];

        /// <summary>
        /// Not serialized. Set by GameData.Init: a grouped game statistic's mode statistics, their
        /// Parent, and the game or mode that owns each value.
        /// </summary>
        [NonSerialized]
        public List<StatisticsValue> Childs = new List<StatisticsValue>();
        [NonSerialized]
        public StatisticsValue Parent;
        [NonSerialized]
        public IStatisticsValueFinder Owner;

        // 복제하기
        public static StatisticsValue Duplicate(StatisticsValue value) {
            // Only the Id and a copy of the Values; links are made by Init.
            StatisticsValue ins = new StatisticsValue();
            ins.Id = value.Id;
            ins.Values = (double[])value.Values.Clone();
            return ins;
        }
    }
}
