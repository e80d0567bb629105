using LuaFramework;
using UnityEngine;

namespace Rome.Map.MapModel
{
    /// <summary>
    /// A list of names read from Resources/&lt;class name&gt;.txt, one name a line. Name numbers start
    /// at 1, because 0 stands for no name (water centers keep 0).
    /// </summary>
    public abstract class NameList<T> : CSharpSingle<T> where T : new()
    {
        private readonly string[] names;

        protected NameList()
        {
            TextAsset asset = Resources.Load<TextAsset>(typeof(T).Name);
            names = asset == null ? new string[0] : asset.text.Trim().Split('\n');
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = names[i].Trim();
            }
        }

        public int GetNamesLength()
        {
            return names.Length;
        }

        /// <summary>
        /// The empty string for 0 and for numbers outside the list.
        /// </summary>
        public string GetName(int index)
        {
            return index >= 1 && index <= names.Length ? names[index - 1] : string.Empty;
        }

        /// <summary>
        /// A name number, 1..length, or 0 when the list is empty.
        /// </summary>
        public int RandomName()
        {
            return names.Length == 0 ? 0 : UnityEngine.Random.Range(1, names.Length + 1);
        }
    }
}
