namespace Talberex.NetWork
{
    /// <summary>
    /// Error codes of the HTTP API; each value is the number in its name.
    /// </summary>
    public static class Code
    {
        public const int error700 = 700;
        public const int error800 = 800;
        public const int error801 = 801;
        public const int error802 = 802;
        public const int error803 = 803;
        public const int error804 = 804;
        public const int error805 = 805;
        public const int error806 = 806;
        public const int error807 = 807;
        public const int error808 = 808;
        public const int error809 = 809;
        public const int error1000 = 1000;
        public const int error1001 = 1001;
        public const int error1002 = 1002;
    }
}
