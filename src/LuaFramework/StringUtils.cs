/*
 * Static string helpers: cached text for 0 to 99 to avoid allocating, regex checks on input,
 * Base64 through the platform default encoding, splitting delimited strings into lists, and one
 * digit to a Chinese numeral.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LuaFramework
{
    public static class StringUtils
    {
        static string[] secDict;
        static string[] tenDict;

        /// <summary>
        /// Runs once before first use: secDict holds zero-padded "00" to "99" and tenDict holds "0"
        /// to "9", interned so equal strings share one instance.
        /// </summary>
        static StringUtils()
        {
            secDict = new string[100];
            tenDict = new string[10];
            for (int i = 0; i < 100; ++i)
            {
                secDict[i] = string.Intern(i.ToString("00"));
            }
            for (int i = 0; i < 10; ++i)
            {
                tenDict[i] = string.Intern(i.ToString());
            }
        }

        /// <summary>
        /// 5 gives "05" from the table; values outside 0 to 99 fall back to ToString and allocate.
        /// </summary>
        static public string IntToTimeStr(int time)
        {
            if (time < 0 || time > 99)
            {
                return time.ToString();
            }
            return secDict[time];
        }

        /// <summary>
        /// No padding here: 5 gives "5" and 42 gives "42".
        /// </summary>
        static public string IntToStr(int num)
        {
            if (num < 0 || num > 99)
            {
                return num.ToString();
            }
            return num < 10 ? tenDict[num] : secDict[num];
        }

        static public bool IsEmail(string input)
        {
            // Accepts word characters, dots and dashes before the @, then dotted labels or a
            // bracketed three-number prefix, ending in two to four letters or one to three digits.
            string strRegex = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(input);
        }

        static public bool IsNumAndEnCh(string input)
        {
            string strRegex = @"^[A-Za-z0-9]+$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(input);
        }


        static public bool IsNumAndEnChAndChineseCh(string input)
        {
            // The range covers the common CJK ideographs; the + quantifier makes an empty string
            // fail.
            string strRegex = @"^[A-Za-z0-9\u4e00-\u9fa5]+$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(input);
        }

        static public string Base64StringToString(string str)
        {
            byte[] arr = Convert.FromBase64String(str);
            // Text round-trips only when it was encoded with the same default encoding, as
            // StringToBase64String does.
            return System.Text.Encoding.Default.GetString(arr);
        }
        static public string StringToBase64String(string value)
        {
            byte[] vbArray = System.Text.Encoding.Default.GetBytes(value);
            // Base64 gives 4 chars per 3 bytes with padding: 5 bytes give ceil(5/3)*4 = 8 chars,
            // which fills the array exactly.
            int len = (int)Math.Ceiling((double)vbArray.Length / 3) * 4;
            char[] arr = new char[len];
            Convert.ToBase64CharArray(vbArray, 0, vbArray.Length, arr, 0);
            string str = new string(arr);
            return str;
        }
        /// <summary>
        /// 通过识别查分符及查分字符串返回List<string></string>
        /// </summary>
        /// <param name="splitStr"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        static public List<string> GetListStringBySplitString(string splitStr, char c)
        {
            List<string> listStr = new System.Collections.Generic.List<string>();
            // Null or empty input returns an empty list; empty fields are kept, so "a,,b" gives
            // three entries.
            if (!string.IsNullOrEmpty(splitStr))
            {
                string[] strLand = splitStr.Split(c);
                for (int a = 0; a < strLand.Length; a++)
                {
                    listStr.Add(strLand[a]);
                }
            }
            return listStr;
        }

        static public List<int> GetListIntBySplitString(string splitStr, char c)
        {
            List<int> listInt = new System.Collections.Generic.List<int>();
            if (!string.IsNullOrEmpty(splitStr))
            {
                string[] strLand = splitStr.Split(c);
                for (int a = 0; a < strLand.Length; a++)
                {
                    int outInt = 0;
                    bool result = int.TryParse(strLand[a], out outInt);
                    // Fields that do not parse are logged and skipped: "1,x,3" yields [1, 3].
                    if (result)
                    {
                        listInt.Add(outInt);
                    }
                    else
                    {

                        Debug.LogError(string.Format("string is not int format={0}/splitStr={1}/c={2}", strLand[a], splitStr, c));
                    }
                }
            }
            else
            {
                // Empty input is also logged as an error, and an empty list is returned.
                Debug.LogError(string.Format("Null/splitStr={0}/c={1}", splitStr, c));
            }
            return listInt;
        }
        /// <summary>
        /// 将数字转换成中文“一”...“九”
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        static public string TransNumberToChinese(int i)
        {
            string str = string.Empty;
            switch (i)
            {
                case 1: { str = "一"; break; }
                case 2: { str = "二"; break; }
                case 3: { str = "三"; break; }
                case 4: { str = "四"; break; }
                case 5: { str = "五"; break; }
                case 6: { str = "六"; break; }
                case 7: { str = "七"; break; }
                case 8: { str = "八"; break; }
                case 9: { str = "九"; break; }
                case 0: { str = "零"; break; }
            }
            // Values outside 0 to 9 return an empty string.
            return str;
        }
        /// <summary>
        /// 获得字符串长度
        /// 汉字和字符一样长度，都是一
        /// </summary>
        /// <param name="str">需要被判断的字符串</param>
        /// <returns></returns>
        public static int GetLength(string str)
        {
            // Counts UTF-16 code units, so a character outside the Basic Multilingual Plane counts
            // as two.
            return str.Length;
        }
    }
}
