/*
 * Hash helpers over UTF-8 text. HMACSHA1 keys the HMAC with the UTF-8 bytes of key and hashes src,
 * giving 20 bytes. MD5 hashes src to 16 bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace Aliyun.Green.Utils
{
    public static class Cryptography
    {
        public static byte[] HMACSHA1(string src, string key)
        {
            byte[] keyBytes;
            keyBytes = Encoding.UTF8.GetBytes(key);
            // The using block disposes the hash object after each call, so no instance is shared
            // between calls.
            using (HMACSHA1 hmac = new HMACSHA1(keyBytes))
            {
                byte[] rawBytes;
                rawBytes = Encoding.UTF8.GetBytes(src);
                return hmac.ComputeHash(rawBytes);
            }
        }

        public static byte[] MD5(string src)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] rawBytes;
                rawBytes = Encoding.UTF8.GetBytes(src);
                byte[] hash = md5.ComputeHash(rawBytes);
                return hash;
            }
        }
    }
}
