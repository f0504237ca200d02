/*
 * Base64 helpers. A byte array is encoded whole, and a string is first turned into UTF-8 bytes;
 * "ab" becomes bytes 97 and 98, then "YWI=".
 */
using System;
using System.Text;

namespace Aliyun.Green.Utils
{
    public static class Encode
    {
        public static string Base64Encode(byte[] src)
        {
            return Convert.ToBase64String(src, 0, src.Length);
        }

        public static string Base64Encode(string src)
        {
            byte[] bytes;
            bytes = Encoding.UTF8.GetBytes(src);
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }
    }
}
