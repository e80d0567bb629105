/*
 * Wraps PlayerPrefs so keys can be either global or scoped to the current user. When user is true,
 * GetKey prefixes the key with the ID set through SetUserKey. If no ID has been set it logs an
 * error and falls back to the global key. Getters return null or -1 when the key is missing.
 */
using UnityEngine;

namespace LuaFramework
{
    public class PlayerPrefsHelper
    {
        /// <summary>
        /// Stays null until SetUserKey is called; user-scoped keys rely on it.
        /// </summary>
        static string appID = null;

        public static void SetUserKey(string v)
        {
            appID = v;
        }

        private static string GetKey(bool user, string key)
        {
            if (!user) return key;
            else
            {
                if (appID == null)
                {
                    Debug.LogError("未登录，无法使用用户本地存储");
                    return key;
                }
                // E.g. ID "1001" and key "volume" give "1001_volume".
                return string.Format("{0}_{1}", appID, key);
            }
        }

        public static void SetString(string key, string value, bool user = false)
        {
            key = GetKey(user, key);
            PlayerPrefs.SetString(key, value);
        }

        public static void SetFloat(string key, float value, bool user = false)
        {
            key = GetKey(user, key);
            PlayerPrefs.SetFloat(key, value);
        }

        public static void SetInt(string key, int value, bool user = false)
        {
            key = GetKey(user, key);
            PlayerPrefs.SetInt(key, value);
        }

        public static string GetString(string key, bool user = false)
        {
            key = GetKey(user, key);
            if (PlayerPrefs.HasKey(key))
            {
                return PlayerPrefs.GetString(key);
            }

            return null;
        }

        public static int GetInt(string key, bool user = false)
        {
            key = GetKey(user, key);
            if (PlayerPrefs.HasKey(key))
            {
                return PlayerPrefs.GetInt(key);
            }

            // A stored -1 cannot be told apart from a missing key; call HasKey when that matters.
            return -1;
        }

        public static float GetFloat(string key, bool user = false)
        {
            key = GetKey(user, key);
            if (PlayerPrefs.HasKey(key))
            {
                return PlayerPrefs.GetFloat(key);
            }
            return -1;
        }

        public static bool HasKey(string key, bool user = false)
        {
            key = GetKey(user, key);
            return PlayerPrefs.HasKey(key);
        }

        public static void DeleteKey(string key, bool user = false)
        {
            key = GetKey(user, key);
            // Missing keys are skipped, so deleting twice is harmless.
            if (PlayerPrefs.HasKey(key))
            {
                PlayerPrefs.DeleteKey(key);
            }
        }
    }
}
