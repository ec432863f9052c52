using System;

namespace CyveTix.Game.Data {
    /// <summary>
    /// How statistics are shown. Nothing reads it yet.
    /// </summary>
    [Serializable]
    public class StatisticsViewSettings {
    }
}
