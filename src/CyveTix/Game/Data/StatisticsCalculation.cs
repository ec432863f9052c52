using System;

namespace CyveTix.Game.Data {
    /// <summary>
    /// Only Total values are saved; an Average is worked out from them.
    /// </summary>
    [Serializable]
    public enum StatisticsCalculation {
        Total,
        Average
    }
}
