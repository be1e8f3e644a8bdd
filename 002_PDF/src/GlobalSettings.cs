/*
 * Holds process-wide static settings: names paired with integer sizes for a JAR file and a JRE
 * directory, two on/off flags, fixed KeyBytes and IvBytes arrays, and folder paths and version
 * strings read once. KeyBytes and IvBytes hand out the same array each time, so writing into one
 * changes it for every later reader.
 */
using PDF.Configurations;
using System;

namespace PDF
{
    public static class GlobalSettings
    {
        public static int JARSize { get; } = 57419182;
        public static string JarFileName { get; } = "docs-to-pdf-converter-1.8.jar";

        public static int JRE1_8Size { get; } = 231246305;
        public static string JreDirName { get; } = "jre-1.8";

        /// <summary>
        /// Plain static fields with no locking; the properties below only read and write them.
        /// </summary>
        private static bool _uninstallEventComplete = false;
        private static bool _logginEnabled = false;

        private static readonly byte[] _keyBytes = System.Text.Encoding.UTF8.GetBytes("0123456789ABCDEF0123456789ABCDEF");
        private static readonly byte[] _ivBytes = System.Text.Encoding.UTF8.GetBytes("ABCDEF0123456789");


        /// <summary>
        /// These initializers run once, in declaration order, when the class is first used, and any
        /// code may reassign them afterwards.
        /// </summary>
        public static string localApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        public static string currentAppVersion = Core.App.Version;

        public static string currentVersion = AppSettingsManager.GetValue("appVersion");


        public static string CommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);


        public static bool LogginEnabled
        {
            get { return _logginEnabled; }
            set { _logginEnabled = value; }
        }

        public static bool uninstallEventComplete
        {
            get { return _uninstallEventComplete; }
            set { _uninstallEventComplete = value; }
        }

        public static byte[] KeyBytes
        {
            get { return _keyBytes; }
        }

        public static byte[] IvBytes
        {
            get { return _ivBytes; }
        }
    }


}
