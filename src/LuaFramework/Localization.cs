/*
 * Singleton store of localized strings keyed by integer id, plus the chosen language code
 * persisted in PlayerPrefs. Language is read from PlayerPrefs lazily. Setting it saves or deletes
 * the key and recomputes a per-language subfolder of Util.persistentDataPath.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace LuaFramework
{
    public class Localization : CSharpSingle<Localization>
    {
        const string PREF_KEY = "Localization_Lang";
        public const string chs = "chs";
        public const string cht = "cht";
        public const string enu = "enu";

        private string language;
        Dictionary<int, string> dic;

        public Localization() : base()
        {
            dic = new Dictionary<int, string>();
        }

        private string persistentDataPath;

        public string PersistentDataPath
        {
            get
            {
                // Computed once on first read; afterwards only the Language setter refreshes it.
                if (persistentDataPath == null)
                {
                    SetPersistentDataPath();
                }
                return persistentDataPath;

            }
        }

        void SetPersistentDataPath()
        {
            if (Language != null)
            {
                persistentDataPath = Path.Combine(Util.persistentDataPath, Language);
            }
            else
            {
                // Without a language the base folder is used, with no subfolder.
                persistentDataPath = Util.persistentDataPath;
            }
        }

        public string Language
        {
            get
            {
                if (language == null)
                {
                    // Stays null until a language has been saved, so while it is unset each read
                    // checks PlayerPrefs again.
                    if (PlayerPrefs.HasKey(PREF_KEY))
                    {
                        language = PlayerPrefsHelper.GetString(PREF_KEY, false);
                    }
                }
                return language;
            }
            set
            {
                language = value;
                if (language != null)
                {
                    PlayerPrefsHelper.SetString(PREF_KEY, language, false);
                }
                else if (PlayerPrefs.HasKey(PREF_KEY))
                {
                    PlayerPrefs.DeleteKey(PREF_KEY);
                }
                SetPersistentDataPath();
            }
        }

        public void Add(int key, string value)
        {
            if (dic.ContainsKey(key))
            {
                // Adding an existing key overwrites its value.
                dic[key] = value;
            }
            else
            {
                dic.Add(key, value);
            }
        }

        /// <summary>
        /// 添加项，键与值成对排列
        /// </summary>
        /// <param name="args"></param>
        public void Add(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                // args alternates key and value, with the key at each even index:
                // {"1","Start","2","Quit"} adds ids 1 and 2. It needs an even length and keys that
                // int.Parse accepts.
                Add(int.Parse(args[i]), args[++i]);
            }
        }

        public void Remove(int key)
        {
            if (dic.ContainsKey(key))
            {
                dic.Remove(key);
            }
        }
        public void Remove(int[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                Remove(keys[i]);
            }
        }

        public bool ContainsKey(int key)
        {
            return dic.ContainsKey(key);
        }

        public void Clear()
        {
            dic.Clear();
        }

        public string Get(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            // A missing key yields the id followed by the marker, e.g. 12 gives "12No value",
            // rather than null.
            return key + "No value";
        }

        public string GetFormat(int key, params object[] args)
        {
            // Get's text is used as the format string, so a missing key formats "12No value",
            // which has no placeholders.
            return string.Format(Get(key), args);
        }
    }
}
