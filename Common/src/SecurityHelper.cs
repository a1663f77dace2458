/*
 * Converts text to Base64 of its UTF-8 bytes and back, so any Unicode text round-trips; for
 * example "a" becomes "YQ==" and back.
 */
using System;
using System.Text;

namespace Common
{
    public class SecurityHelper
    {
        public static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string DecodeBase64(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }
}
