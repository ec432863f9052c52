/*
 * Caches Unity assets loaded from Resources in one lazily created shared instance, keyed by a name
 * the caller chooses. The static methods forward to that instance. A lookup loads the asset only
 * on its first request, and later requests for the same name return the cached object. Remove and
 * RemoveAll unload the asset as well as dropping it, so the next Get loads it again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 에셋 관리 클래스  (임시)
/// </summary>

namespace CyveTix.Game.Asset {
    public class AssetManager {
        private static AssetManager instance = null;
        /// <summary>
        /// Assets of every type share one key space, so a name maps to one asset whatever T a later
        /// call asks for.
        /// </summary>
        private Dictionary<string, Object> assetList = new Dictionary<string, Object>();

        public AssetManager() {
        }

        #region Interface
        public static AssetManager Instance {
            get {
                if(instance == null) {
                    instance = new AssetManager();
                }
                return instance;
            }
        }
        #endregion

        #region Functions
        private bool _HasKey(string name) {
            return assetList.ContainsKey(name);
        }

        /// <summary>
        /// A failed load is not cached, so a missing resource is retried on every call. If the name
        /// is already cached with another type, the 'as T' cast returns null instead of loading
        /// again.
        /// </summary>
        private T _Get<T>(string name) where T : Object {
            if(!assetList.ContainsKey(name)) {
                T data = Resources.Load<T>(name);
                if(data != null) {
                    assetList.Add(name, data);
                }
            }
            Object asset;
            return assetList.TryGetValue(name, out asset) ? asset as T : null;
        }

        /// <summary>
        /// Caches under name but loads from path, so a later Get(name) without a path returns this
        /// same asset.
        /// </summary>
        private T _Get<T>(string name, string path) where T : Object {
            if(!assetList.ContainsKey(name)) {
                T data = Resources.Load<T>(path);
                if(data != null) {
                    assetList.Add(name, data);
                }
            }
            Object asset;
            return assetList.TryGetValue(name, out asset) ? asset as T : null;
        }

        private void _Remove(string name) {
            if(assetList.ContainsKey(name)) {
                Resources.UnloadAsset(assetList[name]);
                assetList.Remove(name);
            }
        }

        /// <summary>
        /// Unloads each cached asset before clearing the cache, then asks Unity to free anything no
        /// longer referenced.
        /// </summary>
        private void _RemoveAll() {
            foreach(Object item in assetList.Values) {
                Resources.UnloadAsset(item);
            }
            assetList.Clear();
            Resources.UnloadUnusedAssets();
        }
        #endregion

        #region Statics
        public static T Get<T>(string name) where T : Object {
            return Instance != null ? Instance._Get<T>(name) : null;
        }

        public static T Get<T>(string name, string path) where T : Object {
            return Instance != null ? Instance._Get<T>(name, path) : null;
        }

        public static bool HasKey(string name) {
            return Instance != null ? Instance._HasKey(name) : false;
        }

        public static void Remove(string name) {
            if(Instance != null) {
                Instance._Remove(name);
            }
        }

        public static void RemoveAll() {
            if(Instance != null) {
                Instance._RemoveAll();
            }
        }
        #endregion
    }
}
