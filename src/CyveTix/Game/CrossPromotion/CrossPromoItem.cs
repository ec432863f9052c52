/// <summary>
/// 크로스프로모션 아이템
/// </summary>

namespace CyveTix.Game.CrossPromotion {

    /// <summary>
    /// Plain data holder for a name, an id and a URL, with no behavior of its own.
    /// </summary>
    public class CrossPromoItem {
        public string Name;
        public string Id;
        public string Url;

        public CrossPromoItem() {
        }

    }
}
