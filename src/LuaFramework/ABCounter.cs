/*
 * Wraps a loaded AssetBundle with a hold count that the loaders raise and the resource manager
 * lowers; Dispose unloads the bundle with false, so objects already taken from it stay alive.
 */
using UnityEngine;

namespace LuaFramework
{
    public class ABCounter
    {
        public AssetBundle ab;
        public int cache;

        public ABCounter(AssetBundle assetBundle)
        {
            ab = assetBundle;
        }

        public void Dispose()
        {
            if (ab != null)
            {
                ab.Unload(false);
                ab = null;
            }
        }
    }
}
