using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mystic.Localization;
using Mystic.Storage.Cache;

namespace Mystic
{
    /// <summary>
    /// Fetches the game's asset bundles from the CloudFront distribution of the S3 bucket, keeps
    /// the loaded ones by name and finds assets inside them. Bundles are named by their path under
    /// asset-bundles/&lt;platform&gt;/ without the file extension, e.g. "Texture/Background/h_room".
    /// A bundle is fetched with the version that the last update check recorded in
    /// AssetVersionArbiter, so Unity's cache serves it once CacheBundle has downloaded it.
    /// </summary>
    public class AssetBundleManager
    {
        /// <summary>
        /// What a bundle holds, so a scene can unload every bundle of a kind at once.
        /// </summary>
        public enum BundleType
        {
            BG,
            PROFILE,
            CG,
            BGM,
            Voice,
            PhoneVoice
        }

        /// <summary>
        /// The file extension of every bundle in the bucket; the update check keeps only keys that
        /// hold ".m".
        /// </summary>
        static readonly string EXTENSION = ".m";

        static Dictionary<string, AssetBundle> loadedBundles = new Dictionary<string, AssetBundle>();
        static Dictionary<string, BundleType> bundleTypes = new Dictionary<string, BundleType>();

        static string BundlePrefix
        {
            get { return Constants.AWS.S3.DIRECTORY.AB_PREFIX + "/" + Constants.AWS.S3.DIRECTORY.PLATFORM + "/"; }
        }

        public static IEnumerator LoadBundle(string bundleName, Action callback = null)
        {
            return Load(bundleName, null, callback);
        }

        public static IEnumerator LoadBundle(string bundleName, BundleType type, Action callback = null)
        {
            return Load(bundleName, type, callback);
        }

        /// <summary>
        /// Loads the bundle unless it is loaded already, then runs callback. A bundle that cannot
        /// be fetched is logged and left out; callback runs all the same, so the scene goes on
        /// without its assets.
        /// </summary>
        static IEnumerator Load(string bundleName, BundleType? type, Action callback)
        {
            if (!loadedBundles.ContainsKey(bundleName))
            {
                int version = 0;
                Dictionary<string, int> versions = AssetVersionArbiter.Load();
                if (versions.ContainsKey(bundleName))
                {
                    version = versions[bundleName];
                }

                WWW www = WWW.LoadFromCacheOrDownload(BuildUrl(BundlePrefix + bundleName + EXTENSION), version);
                yield return www;

                if (!string.IsNullOrEmpty(www.error) || www.assetBundle == null)
                {
                    Debug.Log("Asset bundle " + bundleName + " not loaded: " + www.error);
                }
                else if (!loadedBundles.ContainsKey(bundleName))
                {
                    loadedBundles.Add(bundleName, www.assetBundle);
                    if (type.HasValue)
                    {
                        bundleTypes[bundleName] = type.Value;
                    }
                }
                www.Dispose();
            }

            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Downloads the bundle at the bucket key into Unity's cache under the given version,
        /// without keeping it loaded, then runs callback.
        /// </summary>
        public static IEnumerator CacheBundle(string key, int version, Action callback)
        {
            WWW www = WWW.LoadFromCacheOrDownload(BuildUrl(key), version);
            yield return www;

            if (!string.IsNullOrEmpty(www.error) || www.assetBundle == null)
            {
                Debug.Log("Asset bundle " + key + " not cached: " + www.error);
            }
            else
            {
                www.assetBundle.Unload(false);
            }
            www.Dispose();

            callback();
        }

        public static void Unload(string bundleName)
        {
            if (loadedBundles.ContainsKey(bundleName))
            {
                loadedBundles[bundleName].Unload(false);
                loadedBundles.Remove(bundleName);
                bundleTypes.Remove(bundleName);
            }
        }

        public static void Unload(BundleType type)
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, BundleType> entry in bundleTypes)
            {
                if (entry.Value == type)
                {
                    names.Add(entry.Key);
                }
            }
            foreach (string name in names)
            {
                Unload(name);
            }
        }

        /// <summary>
        /// True when the bundle is loaded.
        /// </summary>
        public static bool BundleContainCheck(string bundleName)
        {
            return loadedBundles.ContainsKey(bundleName);
        }

        /// <summary>
        /// The named asset of a loaded bundle; null when the bundle is not loaded or lacks it.
        /// </summary>
        public static TextAsset LoadText(string bundleName, string assetName)
        {
            return LoadAsset<TextAsset>(bundleName, assetName);
        }

        public static Texture2D LoadTexture(string bundleName, string assetName)
        {
            return LoadAsset<Texture2D>(bundleName, assetName);
        }

        public static AudioClip LoadAudio(string bundleName, string assetName)
        {
            return LoadAsset<AudioClip>(bundleName, assetName);
        }

        /// <summary>
        /// The voice clip from whichever loaded voice bundle holds it: phone call voices with
        /// usePhone, scenario voices otherwise.
        /// </summary>
        public static AudioClip SearchForVoice(string voiceId, bool usePhone)
        {
            return Search<AudioClip>(usePhone ? BundleType.PhoneVoice : BundleType.Voice, voiceId);
        }

        public static Texture2D SearchForTexture(BundleType type, string textureName)
        {
            return Search<Texture2D>(type, textureName);
        }

        public static void SaveBundleVersion(string key, int version)
        {
            Dictionary<string, int> versions = AssetVersionArbiter.Load();
            versions[ExtractRawBundleName(key)] = version;
            AssetVersionArbiter.Save(versions);
        }

        /// <summary>
        /// Counts one more download of the bundle, which the update check limits.
        /// </summary>
        public static void SaveBundleDownloadCount(string key)
        {
            Dictionary<string, int> counts = AssetDownloadCountArbiter.Load();
            string name = ExtractRawBundleName(key);
            counts[name] = counts.ContainsKey(name) ? counts[name] + 1 : 1;
            AssetDownloadCountArbiter.Save(counts);
        }

        /// <summary>
        /// The bundle name of a bucket key: "asset-bundles/Android/Audio/sfx.m" gives "Audio/sfx".
        /// </summary>
        public static string ExtractRawBundleName(string key)
        {
            string name = key.StartsWith(BundlePrefix) ? key.Substring(BundlePrefix.Length) : key;
            int extension = name.LastIndexOf('.');
            if (extension > name.LastIndexOf('/'))
            {
                name = name.Substring(0, extension);
            }
            return name;
        }

        /// <summary>
        /// The suffix of the player's language that text bundle names end in.
        /// </summary>
        public static string GetLanguageSuffix()
        {
            if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
            {
                return Constants.ASSET_BUNDLE.LANGUAGE_EN;
            }
            return Constants.ASSET_BUNDLE.LANGUAGE_KO;
        }

        static string BuildUrl(string key)
        {
            return Constants.AWS.CLOUDFRONT.BASE_URL + "/" + key;
        }

        static T LoadAsset<T>(string bundleName, string assetName) where T : UnityEngine.Object
        {
            if (!loadedBundles.ContainsKey(bundleName))
            {
                return null;
            }
            return loadedBundles[bundleName].LoadAsset<T>(assetName);
        }

        static T Search<T>(BundleType type, string assetName) where T : UnityEngine.Object
        {
            foreach (KeyValuePair<string, BundleType> entry in bundleTypes)
            {
                if (entry.Value == type)
                {
                    T asset = loadedBundles[entry.Key].LoadAsset<T>(assetName);
                    if (asset != null)
                    {
                        return asset;
                    }
                }
            }
            return null;
        }
    }
}
