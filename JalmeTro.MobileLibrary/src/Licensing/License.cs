using System;
using System.IO;

namespace JalmeTro.MobileLibrary.Licensing
{
    /// <summary>
    /// The terminal licence. A licence names the device by its id and carries the maker's
    /// signature; this library holds no key to check one, so it accepts no file.
    /// </summary>
    public static class License
    {
        /// <summary>
        /// This device's id, sent to the maker to ask for a licence.
        /// </summary>
        public static string DeviceId
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// Writes this device's id to the file in the program folder.
        /// </summary>
        public static void CreateDeviceIdFile(string fileName)
        {
            File.WriteAllText(Configuration.Configuration.GetAbsolutePathFromRelative(fileName), DeviceId);
        }

        /// <summary>
        /// Always false: a missing file holds no licence, and a present one can't be verified
        /// without the maker's key, which this library does not hold.
        /// </summary>
        public static bool VerifyLicenseFile(string path)
        {
            return false;
        }
    }
}
