/*
 * Converts arbitrary objects to int, long, or float rounded to two decimals via System.Convert.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class DigitalUtils
    {
        public DigitalUtils()
        {

        }

        static public int Int(object o)
        {
            return Convert.ToInt32(o);
        }
        static public float Float(object o)
        {
            // Rounds through double with banker's rounding; e.g. 3.14159 becomes 3.14.
            return (float)System.Math.Round(Convert.ToSingle(o), 2);
        }
        static public long Long(object o)
        {
            return Convert.ToInt64(o);
        }
    }
}
