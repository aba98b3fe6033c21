/*
 * Builds random codes of digits and uppercase letters from one shared Random, locked because
 * Random is not thread-safe.
 */
using System;
using System.Text;

namespace FenveRex.Core
{
    public class Tools
    {
        private static readonly Random random = new Random();
        private const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 生成指定长度的随机码（数字与大写字母）
        /// </summary>
        public static string GenerateRandomCode(int length)
        {
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                // A length of 0 or less gives an empty string.
                for (int i = 0; i < length; i++) sb.Append(chars[random.Next(chars.Length)]);
            }
            return sb.ToString();
        }
    }
}
