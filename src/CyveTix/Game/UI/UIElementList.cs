using UnityEngine;

namespace CyveTix.Game.UI
{
    /// <summary>
    /// Sits on the UI canvas and holds the dialog prefabs. The list that awoke last is the current
    /// one, and elements are created under it.
    /// </summary>
    public class UIElementList : MonoBehaviour
    {
        private static UIElementList Current = null;

        public GameObject[] elements;

        private void Awake()
        {
            Current = this;
        }

        private void OnDestroy()
        {
            Current = null;
        }

        /// <summary>
        /// Instantiates the first prefab that has a T under the current list. Null when there is no
        /// current list or no such prefab.
        /// </summary>
        public static T CreateElement<T>() where T : Component
        {
            if (Current != null)
            {
                foreach (GameObject element in Current.elements)
                {
                    T prefab = element.GetComponent<T>();
                    if (prefab != null)
                        return Instantiate(prefab, Current.transform);
                }
            }
            return null;
        }
    }
}
