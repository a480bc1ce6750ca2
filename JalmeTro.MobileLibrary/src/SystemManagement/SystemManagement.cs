using System;

namespace JalmeTro.MobileLibrary.SystemManagement
{
    public static class SystemManagement
    {
        /// <summary>
        /// The name of the platform the program runs on, with its version.
        /// </summary>
        public static string GetPlatformName()
        {
            return Environment.OSVersion.Platform + " " + Environment.OSVersion.Version;
        }
    }
}
