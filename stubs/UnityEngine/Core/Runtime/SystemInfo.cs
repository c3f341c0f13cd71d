// Stand-in for UnityEngine.SystemInfo (Unity engine): the device id is a GUID kept in the data folder (so two
// data folders are two devices); there is no gyroscope.
using System;
using System.IO;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                string file = Path.Combine(Host.DataFolder ?? ".", "device-id.txt");
                if (File.Exists(file))
                {
                    string id = File.ReadAllText(file).Trim();
                    if (id.Length > 0)
                    {
                        return id;
                    }
                }
                string created = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                File.WriteAllText(file, created);
                return created;
            }
        }

        public static bool supportsGyroscope
        {
            get { return false; }
        }
    }
}
