/*
 * Static helpers that return new fixed-length arrays of object, string, int or float. Every
 * element starts at its default: null for object and string, zero for the numeric types.
 */
namespace LuaFramework
{
    /// <summary>
    /// 数组工具类
    /// </summary>
    public static class ArrayUtils
    {
        /// <summary>
        /// 创建任意长度的数组
        /// </summary>
        public static object[] NewArray(int length)
        {
            // A negative length throws OverflowException; a length of zero gives an empty array.
            return new object[length];
        }

        /// <summary>
        /// 创建任意长度的string数组
        /// </summary>
        public static string[] NewArrayString(int length)
        {
            return new string[length];
        }

        /// <summary>
        /// 创建任意长度的int数组
        /// </summary>
        public static int[] NewArrayInt(int length)
        {
            return new int[length];
        }

        /// <summary>
        /// 创建任意长度的float数组
        /// </summary>
        public static float[] NewArrayFloat(int length)
        {
            return new float[length];
        }
    }
}
