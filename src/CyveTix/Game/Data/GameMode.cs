/*
 * Describes one mode of a game: string key/value settings and a list of statistics that serialize
 * under a single "values" JSON object. GameData sets Game and then calls Init, which makes this
 * mode the owner of each statistic. Find searches these statistics first and then defers to Game.
 * FromJson copies saved arrays into matching statistics, and ToJson writes only those set up for
 * Total calculation without a group.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game Mode
/// </summary>

namespace CyveTix.Game.Data {

    [Serializable]
    public class GameMode : IStatisticsValueFinder {
        public string Id = string.Empty;
        public string Name = string.Empty;
        public string Description = string.Empty;
        public bool Enabled;

        [NonSerialized]
        public GameData Game;

        [SerializeField]
        public List<KeyValuePair> Keys = new List<KeyValuePair>();
        [SerializeField]
        public List<StatisticsValue> Statistics = new List<StatisticsValue>();
        public StatisticsViewSettings StatView;

        public GameMode() {

        }

        #region Interface
        public bool HasKey(string key) {
            if(!string.IsNullOrEmpty(key)) {
                foreach(KeyValuePair kv in Keys) {
                    if(string.Equals(kv.Key, key)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The first matching pair wins; a missing or empty key gives an empty string.
        /// </summary>
        public string this[string key] {
            get {
                if(!string.IsNullOrEmpty(key)) {
                    foreach(KeyValuePair kv in Keys) {
                        if(string.Equals(kv.Key, key)) {
                            return kv.Value;
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// An absent key gives 0, while a present but unparsable value throws from Convert.
        /// </summary>
        public int ToInt(string fieldName) {
            if(HasKey(fieldName)) {
                return Convert.ToInt32(this[fieldName]);
            }
            return 0;
        }

        public long ToLong(string fieldName) {
            if(HasKey(fieldName)) {
                return Convert.ToInt64(this[fieldName]);
            }
            return 0;
        }

        public float ToFloat(string fieldName) {
            if(HasKey(fieldName)) {
                return Convert.ToSingle(this[fieldName]);
            }
            return 0;
        }

        public bool ToBoolean(string fieldName) {
            if(HasKey(fieldName)) {
                return Convert.ToBoolean(this[fieldName]);
            }
            return false;
        }

        // 초기화
        public void Init() {
            // Only sets owners; the parent links to the game's statistics are made by
            // GameData.Init.
            for(int i = 0; i < Statistics.Count; i++) {
                StatisticsValue data = Statistics[i];
                data.Owner = this;
            }
        }

        // 기록 값 가지고 오기
        public StatisticsValue GetStatisticsValueData(string statId) {
            if(!string.IsNullOrEmpty(statId)) {
                for(int i = 0; i < Statistics.Count; i++) {
                    StatisticsValue data = Statistics[i];
                    if(string.Equals(data.Id, statId)) {
                        return data;
                    }
                }
            }
            return null;
        }

        // 기록 값 설정하기
        private void SetStatisticsValue(string key, double[] values) {
            if(!string.IsNullOrEmpty(key)) {
                for(int i = 0; i < Statistics.Count; i++) {
                    StatisticsValue stat = Statistics[i];
                    // Replaced only when the current array holds exactly 5 values. For example, a
                    // stored [1,2,3,4,5] overwrites a 5-slot array but leaves a 3-slot one
                    // untouched. Every statistic with that id is updated.
                    if(stat.Id == key && stat.Values.Length == 5) {
                        stat.Values = values;
                    }
                }
            }
        }

        // Json 스트링 ToJson 으로 가져오기
        public string ToJsonString() {
            return ToJson().serialized;
        }

        // Json 초기화
        public void FromJson(JSON json) {
            // A missing "values" field leaves all statistics unchanged, and fields whose ids are
            // not in Statistics are ignored.
            if(json.HasField("values")) {
                JSON statJson = json.ToJSON("values");
                foreach(string key in statJson.fields.Keys) {
                    double[] values = statJson.ToArray<double>(key);
                    SetStatisticsValue(key, values);
                }
            }
        }

        // Json 데이터 만들기
        public JSON ToJson() {
            JSON json = new JSON();
            JSON values = new JSON();
            foreach(StatisticsValue vData in Statistics) {
                StatisticsData statData = GameStatistics.GetStatisticsData(vData.Id);
                // Same rule as GameData.ToJson: statistics that are unknown to GameStatistics,
                // grouped, or not Total are not written.
                if(statData != null && statData.CalculationType == StatisticsCalculation.Total && !statData.HasGroup) {
                    values[vData.Id] = vData.Values;
                }
            }
            json["values"] = values;
            return json;
        }

        // 복제하기
        public static GameMode Duplicate(GameMode mode) {
            // Keys and statistics are copied into new objects. Game is left null, so the copy must
            // be attached to a game before Find can fall back on a miss.
            GameMode ins = new GameMode();
            ins.Id = mode.Id;
            ins.Name = mode.Name;
            ins.Description = mode.Description;
            ins.Enabled = mode.Enabled;
            for(int i = 0; i < mode.Keys.Count; i++) {
                ins.Keys.Add(new KeyValuePair {
                    Key = mode.Keys[i].Key,
                    Value = mode.Keys[i].Value
                });
            }
            for(int i = 0; i < mode.Statistics.Count; i++) {
                ins.Statistics.Add(StatisticsValue.Duplicate(mode.Statistics[i]));
            }
            return ins;
        }

        public StatisticsValue Find(string id) {
            foreach(StatisticsValue value in Statistics) {
                if(string.Equals(id, value.Id)) {
                    return value;
                }
            }
            // Reached only when no local statistic matches. Game must be set first, which
            // GameData.Init does.
            return Game.Find(id);
        }

        /// <summary>
        /// Returns the parent game, the next level up in the owner chain.
        /// </summary>
        public IStatisticsValueFinder GetOwner() {
            return Game;
        }
        #endregion
    }
}
