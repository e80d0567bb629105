/*
 * Factory methods that each return a new, empty List of a fixed element type: object, string, int,
 * float, Vector2 or Vector3. Each call creates a fresh instance, so callers never share a list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    //用来替代new()
    public static class ListUtils
    {
        public static List<object> NewList()
        {
            return new List<object>();
        }

        public static List<string> NewListString()
        {
            return new List<string>();
        }

        public static List<int> NewListInt()
        {
            return new List<int>();
        }

        public static List<float> NewListFloat()
        {
            return new List<float>();
        }

        public static List<Vector2> NewListV2()
        {
            return new List<Vector2>();
        }

        public static List<Vector3> NewListV3()
        {
            return new List<Vector3>();
        }
    }
}
