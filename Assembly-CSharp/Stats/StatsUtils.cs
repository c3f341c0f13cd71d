/*
 * Returns the MD5 of a string's UTF-8 bytes as lowercase hex, two characters per byte and so 32
 * characters in all. It is used for request and file signatures.
 */
namespace Stats
{
    internal class StatsUtils
    {
        public static string Md5(string str)
        {
            var builder = new System.Text.StringBuilder();
            var cryptoServiceProvider = System.Security.Cryptography.MD5.Create();
            var bytes = System.Text.Encoding.UTF8.GetBytes(str);
            bytes = cryptoServiceProvider.ComputeHash(bytes);
            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append(bytes[i].ToString("x2"));
            }

            return builder.ToString();
        }
    }
}
