/*
 * Produces lowercase hex MD5 digests of strings and files, and a scrambled, URL-escaped token from
 * a text and key. For the token, GetMD6 calls encrypt, which hashes the key with GetMD5 and
 * interleaves a random MD5 salt with the text. It then XORs the result against the hashed key via
 * KeyEd, Base64-encodes it, and weaves the hashed-key characters into the output.
 */
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using System;
using System.IO;

namespace LuaFramework
{
    public static class EncryptUtils
    {
        /// <summary>
        /// 获取MD6加密字符串
        /// </summary>
        /// <param name="content">原字符 secretKey + "&" + timestamp + "&" + siteID + "&" + areaID + "&" + itemVersion;</param>
        /// <param name="key">秘钥secretkey</param>
        /// <returns></returns>
        public static string GetMD6(string content, string key)
        {
            return Uri.EscapeDataString(encrypt(content, key));
        }

        /// <summary>
        /// XORs each character with the key character at the same index modulo the key length, so
        /// index 32 wraps to key[0] for a 32-character key; returns "-1" on empty input.
        /// </summary>
        static string KeyEd(string txt, string key)
        {
            if (string.IsNullOrEmpty(txt) || string.IsNullOrEmpty(key))
            {
                return "-1";
            }
            string newKey = key;
            int ikl = 0;
            string str = string.Empty;
            for (int i = 0; i < txt.Length; i++)
            {
                if (ikl == newKey.Length)
                {
                    ikl = 0;
                }
                str += (char)((int)txt.Substring(i, 1).ToCharArray()[0] ^ (int)newKey.Substring(ikl, 1).ToCharArray()[0]);
                ikl++;

            }
            return str;
        }


        static string encrypt(string txt, string key)
        {
            if (string.IsNullOrEmpty(txt) || string.IsNullOrEmpty(key))
            {
                return "-1";
            }
            // Key and salt both become 32-character hex digests, which keeps every later index
            // into them in range; the salt differs per call, so equal inputs give different
            // tokens.
            key = GetMD5(key);
            string trandNum = GetMD5(UnityEngine.Random.Range(0, 32000).ToString());
            int ikl = 0;
            string str = string.Empty;
            for (int i = 0; i < txt.Length; i++)
            {
                if (ikl == trandNum.Length)
                {
                    ikl = 0;
                }
                // Each input character becomes two, the salt character and then the input XOR that
                // salt character, so 10 characters yield 20.
                str += trandNum.Substring(ikl, 1) + (char)((int)txt.Substring(i, 1).ToCharArray()[0] ^ (int)trandNum.Substring(ikl, 1).ToCharArray()[0]);
                ikl++;
            }
            txt = Convert.ToBase64String(Encoding.Default.GetBytes(KeyEd(str, key)));
            int txt_len = txt.Length;
            // Short output gets key[0..15] in front and key[16..31] between the halves; e.g.
            // length 20 gives key[0..15] + txt[0..9] + key[16..31] + txt[10..19].
            if (txt_len < 32)
            {
                txt = key.Substring(0, 16) + txt.Substring(0, txt_len / 2) + key.Substring(key.Length - 16) + txt.Substring(txt_len / 2, txt_len - txt_len / 2);
            }
            else
            {
                // One hashed-key character is inserted after every ratio characters; e.g. length
                // 100 gives ratio 3, so key[0] follows txt[2] and key[31] follows txt[95], while
                // index 32 after txt[98] is skipped.
                int ratio = txt_len / 32;
                string newTxt = string.Empty;
                for (int i = 0; i < txt_len;)
                {
                    newTxt += txt[i];
                    i++;
                    if (i % ratio == 0)
                    {
                        int index = i / ratio - 1;
                        if (index < 32)
                        {
                            newTxt += key[index];
                        }
                    }
                }
                txt = newTxt;
            }
            return txt;
        }

        /// <summary>
        /// 获取MD5加码后字符串
        /// </summary>
        /// <param name="myString"></param>
        /// <returns>16进制字符串</returns>
        public static string GetMD5(string myString)
        {
            try
            {
                MD5 md5Hash = new MD5CryptoServiceProvider();
                byte[] bs = Encoding.UTF8.GetBytes(myString);
                byte[] hashBytes = md5Hash.ComputeHash(bs);
                var hashStringBuilder = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; ++i)
                {
                    hashStringBuilder.Append(hashBytes[i].ToString("x2"));
                }
                return hashStringBuilder.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("GetMD5() fail, error:" + ex.Message);
            }
        }


        /// <summary>
        /// 获取文件的完整32位的MD5
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string md5file(string file)
        {
            try
            {
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fs);
                fs.Close();
                fs.Dispose();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; ++i)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }
    }
}
