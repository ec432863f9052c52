using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyveTix.Game.Data {
    [Serializable]
    [CreateAssetMenu(fileName = "GameStatistics", menuName = "Game System/GameStatistics")]
    public class GameStatistics : ScriptableObject {
        #region statics
        private static GameStatistics statistics = null;

        /// <summary>
        /// The definition with that Id, else null, also when the asset is missing.
        /// </summary>
        public static StatisticsData GetStatisticsData(string id) {
            // Loaded once from the Resources asset "GameStatistics". If it is missing, each call
            // retries.
            if(statistics == null) {
                statistics = Resources.Load<GameStatistics>("GameStatistics");
            }
            if(statistics != null) {
                foreach(StatisticsData stat in statistics.data) {
                    if(string.Equals(stat.Id, id)) {
                        return stat;
                    }
                }
            }
            return null;
        }
        #endregion

        [SerializeField]
        public List<StatisticsData> data = new List<StatisticsData>();
    }
}
