/*
 * ScriptableObject asset that holds a list of strings, fetched through Keys from the Resources
 * asset named GameKeys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyveTix.Game.Data {
    [Serializable]
    [CreateAssetMenu(fileName = "GameKeys", menuName = "Game System/GameKeys")]
    public class GameKeys : ScriptableObject {
        #region statics
        private static GameKeys keys = null;
        public static GameKeys Keys {
            get {
                // Loads once and then caches. If the asset is missing, the field stays null and
                // the load is retried on the next access.
                if(keys == null) {
                    keys = Resources.Load<GameKeys>("GameKeys");
                }
                return keys;
            }
        }
        #endregion

        [SerializeField]
        public List<string> data = new List<string>();
    }
}
