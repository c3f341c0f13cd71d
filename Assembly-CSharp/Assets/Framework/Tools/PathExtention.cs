namespace Assets.Framework.Tools
{
    /// <summary>
    /// Builds resource paths.
    /// </summary>
    public static class PathExtention
    {
        /// <summary>
        /// The URL of a bundle on the resource server: "&lt;url&gt;/&lt;platform&gt;/&lt;name&gt;",
        /// e.g. ("http://res/talberex", "Android", "uiab") gives "http://res/talberex/Android/uiab".
        /// </summary>
        public static string ToPath(string url, string platform, string name)
        {
            return string.Format("{0}/{1}/{2}", url.TrimEnd('/'), platform, name);
        }
    }
}
