/*
 * Pairs a cached asset with its reference count; Dispose only drops the reference and neither
 * destroys nor unloads the object.
 */
using UnityEngine;

namespace LuaFramework
{
    public class AssetCounter
    {
        public Object asset;
        public int cache;

        public AssetCounter(Object asset, int count)
        {
            this.asset = asset;
            this.cache = count;
        }

        public void Dispose()
        {
            if (asset != null)
            {
                asset = null;
            }
        }
    }
}
