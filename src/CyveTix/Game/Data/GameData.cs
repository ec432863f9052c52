/*
 * Holds one game's settings as string key/value pairs, its global statistics and its list of
 * modes, and saves the statistics as JSON in the app's persistent data folder. Init must run after
 * the data is loaded or duplicated. It links each global statistic to the matching statistics in
 * every mode as children, sets owners, and gives each mode a back-reference before calling that
 * mode's Init. SaveStatistics writes ToJson's output as one line. LoadStatistics reads it back and
 * copies the values into matching statistics of the game and of each mode, found by name. Find
 * moves up from the game to System when an id is not found here.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using CyveTix.Extensions;

/// <summary>
/// Game data
/// </summary>

namespace CyveTix.Game.Data {
    [Serializable]
    public class GameData : IStatisticsValueFinder {
        public string Id = "Game_";
        public string Name = "Game";
        public string Description = string.Empty;
        public bool Enabled;
        public string GameType = string.Empty;

        [NonSerialized]
        public GameSystem System;

        [SerializeField]
        public List<KeyValuePair> Keys = new List<KeyValuePair>();
        [SerializeField]
        public List<GameMode> Modes = new List<GameMode>();
        [SerializeField]
        public List<StatisticsValue> Statistics = new List<StatisticsValue>();
        public StatisticsViewSettings StatView;

        public GameData() {

        }

        #region Interface
        /// <summary>
        /// Linear search; an empty or null key is never reported as present.
        /// </summary>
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
        /// Returns the first matching pair's value, so a duplicated key hides later entries. A
        /// missing key gives an empty string, not null.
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
        /// Returns 0 only when the key is absent. A present key whose value cannot be parsed, such
        /// as an empty string, throws from Convert.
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

        public string[] ModeIds {
            get {
                List<string> ids = new List<string>();
                for(int i = 0; i < Modes.Count; i++) {
                    ids.Add(Modes[i].Id);
                }
                return ids.ToArray();
            }
        }

        public List<GameMode> FindModes(Predicate<GameMode> match) {
            return Modes.FindAll(match);
        }

        // 기록 데이터가 있으면
        public bool HasStatistics() {
            return File.Exists(SavePath);
        }

        // 기록 삭제하기
        public void DeleteStatistics() {
            if(HasStatistics()) {
                File.Delete(SavePath);
            }
        }

        // 초기화
        public void Init() {
            for(int i = 0; i < Statistics.Count; i++) {
                StatisticsValue data = Statistics[i];
                // Cleared first so that calling Init again does not add the same children twice.
                data.Childs.Clear();
                data.Owner = this;
                StatisticsData stat = GameStatistics.GetStatisticsData(data.Id);
                if(stat != null) {
                    for(int j = 0; j < Modes.Count; j++) {
                        GameMode mode = Modes[j];
                        List<StatisticsValue> list = mode.Statistics;
                        for(int k = 0; k < list.Count; k++) {
                            StatisticsValue child = list[k];
                            // A mode statistic becomes a child when its Id equals this statistic's
                            // GroupId. For example, a global stat with GroupId "Wins" gathers the
                            // "Wins" entry of every mode.
                            if(string.Equals(stat.GroupId, child.Id)) {
                                data.Childs.Add(child);
                                child.Parent = data;
                            }
                        }
                    }
                }
            }

            // Modes are set up after the global links. Each mode receives this game as its Game,
            // so its Find can fall back here.
            for(int l = 0; l < Modes.Count; l++) {
                GameMode mode = Modes[l];
                mode.Game = this;
                mode.Init();
            }
        }

        // 저장하기
        public void SaveStatistics() {
            // 데이터 저장
            string json = ToJsonString();
            if(json != null) {
                // FileMode.Create replaces any earlier file, and disposing the writer also closes
                // this stream.
                Stream stream = File.Open(SavePath, FileMode.Create, FileAccess.Write);
                using(StreamWriter writer = new StreamWriter(stream)) {
                    writer.WriteLine(json);
                }
            }
        }

        // 불러오기
        public void LoadStatistics() {
            try {
                Stream stream = File.Open(SavePath, FileMode.Open, FileAccess.Read);
                using(StreamReader reader = new StreamReader(stream)) {
                    // Only the first line is read, which matches SaveStatistics writing the whole
                    // JSON with a single WriteLine.
                    string line = reader.ReadLine();
                    if(line != null) {
                        FromJsonString(line);
                    }
                }
            } catch(Exception e) {
                // Any failure, including a missing file, is only logged, and the statistics keep
                // their current values.
                Debug.Log("GameData.LoadStatistics() - failed for reason: " + e.Message);
            }
        }

        // JSON 으로부터 초기화하기
        void FromJsonString(string jsonString) {
            JSON json = new JSON(jsonString);
            if(json.HasField("values")) {
                JSON statJson = json.ToJSON("values");
                // Each field under "values" maps a statistic id to an array of numbers.
                foreach(string statId in statJson.fields.Keys) {
                    double[] values = statJson.ToArray<double>(statId);
                    SetStatisticsValue(statId, values);
                }
            }
            if(json.HasField("modes")) {
                JSON modeJson = json.ToJSON("modes");
                // Mode entries are matched by Name. Modes with no entry keep their values, and
                // entries for unknown names are ignored.
                foreach(GameMode mode in Modes) {
                    if(modeJson.HasField(mode.Name)) {
                        mode.FromJson(modeJson.ToJSON(mode.Name));
                    }
                }
            }
        }

        // 기록 값 설정하기
        private void SetStatisticsValue(string key, double[] values) {
            if(!string.IsNullOrEmpty(key)) {
                for(int i = 0; i < Statistics.Count; i++) {
                    StatisticsValue stat = Statistics[i];
                    // A statistic is replaced only when its current array holds exactly 5 entries.
                    // The incoming array's length is not checked, and every statistic sharing the
                    // id is updated.
                    if(stat.Id == key && stat.Values.Length == 5) {
                        stat.Values = values;
                    }
                }
            }
        }

        // 게임 모드 이름 가지고 오기
        public string[] GetModeNames() {
            List<string> names = new List<string>();
            foreach(GameMode mode in Modes) {
                names.Add(mode.Name);
            }
            return names.ToArray();
        }

        // 게임 모드 가지고 오기
        public GameMode GetModeWithIndex(int index) {
            return (index >= 0 && index < Modes.Count) ? Modes[index] : null;
        }

        // 게임 모드 가지고 오기
        public GameMode GetModeWithName(string name, StringComparison comparison = StringComparison.CurrentCulture) {
            if(!string.IsNullOrEmpty(name)) {
                foreach(GameMode mode in Modes) {
                    if(string.Equals(mode.Name, name, comparison)) {
                        return mode;
                    }
                }
            }
            return null;
        }

        // 게임 모드 가지고 오기
        public GameMode GetModeWithId(string id) {
            if(!string.IsNullOrEmpty(id)) {
                foreach(GameMode mode in Modes) {
                    if(string.Equals(mode.Id, id)) {
                        return mode;
                    }
                }
            }
            return null;
        }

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

        private string FileName {
            get {
                // For Id "Game_Puzzle" this gives "GameStats_Game_Puzzle.json", so each game id
                // gets its own file.
                return "GameStats_" + Id + ".json";
            }
        }
        private string SavePath {
            get {
                return Path.Combine(Application.persistentDataPath, FileName);
            }
        }

        // Json 데이터 만들기
        public JSON ToJson() {
            JSON json = new JSON();
            Dictionary<string, JSON> modeJson = new Dictionary<string, JSON>();
            for(int i = 0; i < Modes.Count; i++) {
                // Modes are keyed by Name, so two modes with the same name make Dictionary.Add
                // throw.
                modeJson.Add(Modes[i].Name, Modes[i].ToJson());
            }
            json["modes"] = modeJson;

            // Write Global values
            // 설정에 정의 되고 Group 으로 계산하지 않는 값만 저장하기
            JSON values = new JSON();
            foreach(StatisticsValue vData in Statistics) {
                StatisticsData statData = GameStatistics.GetStatisticsData(vData.Id);
                // A statistic whose id is unknown to GameStatistics is also skipped, so its value
                // is not saved.
                if(statData != null && statData.CalculationType == StatisticsCalculation.Total && !statData.HasGroup) {
                    values[vData.Id] = vData.Values;
                }
            }
            json["values"] = values;
            return json;
        }

        // Json 스트링 ToJson 으로 가져오기
        public string ToJsonString() {
            return ToJson().serialized;
        }

        // 복제하기
        public static GameData Duplicate(GameData data) {
            // The copy gets new key pairs, statistics and modes. System, StatView and all owner,
            // parent and Game links stay unset until System is assigned and Init runs.
            GameData ins = new GameData();
            ins.Id = data.Id;
            ins.Name = data.Name;
            ins.Description = data.Description;
            ins.Enabled = data.Enabled;
            ins.GameType = data.GameType;
            for(int i = 0; i < data.Keys.Count; i++) {
                ins.Keys.Add(new KeyValuePair {
                    Key = data.Keys[i].Key,
                    Value = data.Keys[i].Value
                });
            }
            for(int i = 0; i < data.Statistics.Count; i++) {
                ins.Statistics.Add(StatisticsValue.Duplicate(data.Statistics[i]));
            }
            for(int i = 0; i < data.Modes.Count; i++) {
                ins.Modes.Add(GameMode.Duplicate(data.Modes[i]));
            }
            return ins;
        }

        public StatisticsValue Find(string id) {
            foreach(StatisticsValue value in Statistics) {
                if(string.Equals(id, value.Id)) {
                    return value;
                }
            }
            // Falls back to the owning system when no local statistic matches, so System must be
            // set before a miss reaches this line.
            return System.Find(id);
        }

        /// <summary>
        /// Returns the next level up in the finder chain of mode, game and system.
        /// </summary>
        public IStatisticsValueFinder GetOwner() {
            return System;
        }
        #endregion
    }
}
