using Core;
using Core.Utils;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace PDF
{
    public static class Util
    {
        /// <summary>
        /// A GUID hashed from the MAC address of the first network interface that has one (the
        /// machine name where none has), so it is the same on every call and fit for a file name.
        /// </summary>
        public static string GetMacUUID()
        {
            string mac = NetworkInterface.GetAllNetworkInterfaces()
                .Select(nic => nic.GetPhysicalAddress().ToString())
                .FirstOrDefault(address => address.Trim('0').Length > 0) ?? Environment.MachineName;
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(mac))).ToString();
            }
        }

        public static void CheckIfLoggingIsEnabled()
        {
            GlobalSettings.LogginEnabled = Environment.GetEnvironmentVariable(App.AppLogsEnvKey) == "1";
        }

        public static bool FileExists(string path)
        {
            return FileDirUtility.FileExists(path);
        }

        public static void DeleteFile(string path)
        {
            if (FileDirUtility.FileExists(path))
            {
                System.IO.File.Delete(path);
            }
        }

        public static void DeleteFolder(string path)
        {
            FileDirUtility.DeleteDirectory(path);
        }
    }
}
