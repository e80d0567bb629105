/*
 * Lazily creates one T on the first read of Instance and caches it per closed generic type; after
 * that, any further construction of a subclass throws.
 */
namespace LuaFramework {

    public abstract class CSharpSingle<T> where T : new() {
        static T instance;

        public CSharpSingle() {
            if (instance != null) {
                throw new System.Exception(string.Format("类{0}为单例,请勿重复创建,获取方法:{1}.Instance",
                    typeof(T).Name, typeof(T).Name));
            }
        }

        public static T Instance {
            get {
                if (instance == null) {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
