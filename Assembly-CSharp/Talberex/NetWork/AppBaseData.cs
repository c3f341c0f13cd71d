/*
 * Static fields shared across the app; the login coroutines in User write the session token and
 * the guest password, as text and as bytes, here.
 */
using LitJson;

namespace Talberex.NetWork
{
    public class AppBaseData
    {
        public static string AppVersion = "1.0.0.0"; // 游戏版本号

        public static string ip_port;
        public static string project;
        public static string version;
        public static string Token;
        public static byte[] passwordBytes;
        public static string password;
    }
}
