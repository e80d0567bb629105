/*
 * Keeps one component of type T on a shared scene object named MonoSingle. On the first read of
 * Instance that object is found by name, or created and marked to survive scene loads. The
 * component is looked up before being added, so one already placed on that object is reused.
 * DisposeInstance destroys the whole shared object, which removes every other component on it as
 * well.
 */
using UnityEngine;

namespace LuaFramework
{

    public class MonoSingle<T> : MonoBehaviour where T : MonoBehaviour
    {
        const string MonoSingleName = "MonoSingle";
        static GameObject monoSingle;
        static T instance;

        public MonoSingle()
        {
            if (instance != null)
            {
                throw new System.Exception(string.Format("类{0}为单例,请勿重复创建,获取方法:{1}.Instance",
                    typeof(T).Name, typeof(T).Name));
            }
        }

        public static bool HasInstance
        {
            get
            {
                return instance != null;
            }
        }
        public static void DisposeInstance()
        {
            if (HasInstance)
            {
                Object.Destroy(Instance.gameObject);
                instance = null;
            }
        }
        public static T Instance
        {
            get
            {
                // Unity reports a destroyed object as null here, so after DisposeInstance the
                // shared object is found again or recreated.
                if (monoSingle == null)
                {
                    monoSingle = GameObject.Find(MonoSingleName);
                    if (monoSingle == null)
                    {
                        monoSingle = new GameObject();
                        monoSingle.name = MonoSingleName;
                        Object.DontDestroyOnLoad(monoSingle);
                    }
                }
                if (instance == null)
                {
                    instance = monoSingle.GetComponent<T>();
                    if (instance == null)
                    {
                        instance = monoSingle.AddComponent<T>();
                    }
                }
                return instance;
            }
        }
    }

}
