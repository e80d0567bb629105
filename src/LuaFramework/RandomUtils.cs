/*
 * Random helpers built on UnityEngine.Random and System.Random. They cover ranges, weighted index
 * choice, distinct picks from arrays and lists, and a single pick that avoids an exclusion list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public static class RandomUtils
    {
        public static byte RandomByte(byte min, byte max)
        {
            // Both bytes widen to int, so the int overload runs and max is exclusive.
            return (byte)Random.Range(min, max);
        }

        public static int RandomInt(int min, int max)
        {
            // Unity's integer Range excludes max, e.g. (0, 3) yields 0, 1 or 2.
            return Random.Range(min, max);
        }

        public static float RandomFloat(float min, float max)
        {
            // The float overload includes both bounds.
            return Random.Range(min, max);
        }

        /// <summary>
        /// 根据权重随机结果序列，返回最终随机到的序列
        /// </summary>
        /// <param name="weight">列表的每项表示出现的权重</param>
        public static int GetIndexByWeight(float[] weight)
        {
            // -1 marks an empty array or zero total weight; callers must handle it.
            if (weight.Length == 0) return -1;

            float chanceTotal = 0;
            for (int i = 0; i < weight.Length; i++)
            {
                chanceTotal += weight[i];
            }

            if (chanceTotal == 0) return -1;

            float value = chanceTotal * Random.value;

            for (int i = 0; i < weight.Length; i++)
            {
                // Walks the cumulative ranges: weights {1, 3} give total 4; a roll of 0.5 gives 2,
                // which skips index 0 (2 > 1), leaves 1, and 1 <= 3 selects index 1.
                if (value <= weight[i])
                {
                    return i;
                }
                value -= weight[i];
            }

            // Only reached if float rounding leaves value above the last cumulative bound.
            return 0;
        }

        public static List<int> GetRandomsByNatural(int min, int max, int count)
        {
            List<int> list = new List<int>();

            // Builds min through max - 1, so max is excluded.
            for (int i = min; i < max; i++)
            {
                list.Add(i);
            }

            return GetRandoms(list, count);
        }

        public static List<int> GetRandomsByList(List<int> source, int count)
        {
            if (source == null)
            {
                return new List<int>();
            }

            if (count <= 0)
            {
                return new List<int>();
            }

            if (source.Count <= count)
            {
                // Returns the caller's list itself rather than a copy when nothing needs to be
                // dropped.
                return source;
            }

            List<int> t = new List<int>();
            Hashtable hashtable = new Hashtable();
            System.Random rd = new System.Random();
            int i = 0;

            // Draws random indices and rejects repeats until count distinct ones are held, so
            // results are distinct positions in draw order; count is below the source size here,
            // so the loop ends.
            while (hashtable.Count < count)
            {
                int r = rd.Next(source.Count);
                if (!hashtable.ContainsKey(r))
                {
                    hashtable.Add(r, source[r]);
                    t.Add(source[r]);
                }
                i++;
            }

            return t;
        }

        public static T[] GetRandoms<T>(T[] source, int count)
        {
            if (source == null)
            {
                return new T[0];
            }

            if (count <= 0)
            {
                return new T[0];
            }

            if (source.Length <= count)
            {
                // Returns the same array instance, not a copy.
                return source;
            }

            T[] t = new T[count];
            int index = 0;

            Hashtable hashtable = new Hashtable();
            System.Random rd = new System.Random();
            int i = 0;

            while (hashtable.Count < count)
            {
                int r = rd.Next(source.Length);
                if (!hashtable.ContainsKey(r))
                {
                    hashtable.Add(r, source[r]);
                    t[index++] = source[r];
                }
                i++;
            }

            return t;
        }

        public static List<T> GetRandoms<T>(List<T> source, int count)
        {
            if (source == null)
            {
                return new List<T>();
            }

            if (count <= 0)
            {
                return new List<T>();
            }

            if (source.Count <= count)
            {
                // Returns the same list instance, not a copy.
                return source;
            }

            List<T> t = new List<T>();
            Hashtable hashtable = new Hashtable();
            System.Random rd = new System.Random();
            int i = 0;

            while (hashtable.Count < count)
            {
                int r = rd.Next(source.Count);
                if (!hashtable.ContainsKey(r))
                {
                    hashtable.Add(r, source[r]);
                    t.Add(source[r]);
                }
                i++;
            }

            return t;
        }

        public static T GetRandom<T>(T[] source)
        {
            if (source == null || source.Length == 0)
            {
                return default(T);
            }
            if (source.Length == 1)
            {
                return source[0];
            }
            // Max is exclusive, so every index is reachable and none falls out of range.
            return source[Random.Range(0, source.Length)];
        }

        public static T GetRandom<T>(List<T> source)
        {
            if (source == null || source.Count == 0)
            {
                return default(T);
            }
            if (source.Count == 1)
            {
                return source[0];
            }
            return source[Random.Range(0, source.Count)];
        }

        /// <summary>
        /// 获取一个不在排除列表中的随机结果
        /// </summary>
        public static T GetRandom<T>(List<T> source, List<T> excludes)
        {
            if (excludes == null || excludes.Count == 0)
            {
                return GetRandom(source);
            }

            if (source == null || source.Count == 0)
            {
                return default(T);
            }

            // The result is the first allowed item at or after a random start, wrapping around:
            // with {A, B, C}, excludes {B} and start 1, B is skipped and C returned.
            int startIndex = Random.Range(0, source.Count);

            for (int i = startIndex; i < source.Count; i++)
            {
                if (!excludes.Contains(source[i]))
                {
                    return source[i];
                }
            }
            for (int i = 0; i < startIndex; i++)
            {
                if (!excludes.Contains(source[i]))
                {
                    return source[i];
                }
            }
            // Reached only when every item is excluded.
            return default(T);
        }
    }
}
