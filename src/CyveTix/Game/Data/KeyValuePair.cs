using System;

namespace CyveTix.Game.Data {
    /// <summary>
    /// One named setting of a game or mode.
    /// </summary>
    [Serializable]
    public class KeyValuePair {
        public string Key;
        public string Value;
    }
}
