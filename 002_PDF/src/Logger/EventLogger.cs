using System;
using System.IO;
using Core;

namespace PDF.Logger
{
    /// <summary>
    /// Static log writer. The path is fixed once, in the static constructor, to one file per
    /// machine named from Util.GetMacUUID().
    /// </summary>
    public static class EventLogger
    {
        private static readonly string logDirectory;
        private static string logFile;

        static EventLogger()
        {
            // Define the log directory and make sure it exists
            logDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), App.AppLogsFolder);


            // The logging flag is checked here and again on every Log call. The path is always set;
            // the directory is made here if logging is on, else by the first Log call that writes.
            string macUUID = Util.GetMacUUID();
            logFile = Path.Combine(logDirectory, macUUID + ".txt");
            Util.CheckIfLoggingIsEnabled();
            if (GlobalSettings.LogginEnabled)
            {
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }
            }

        }

        /// <summary>
        /// Appends one line per call, formatted as local time, a colon, then the message. It does
        /// nothing while logging is off.
        /// </summary>
        public static void Log(string message)
        {
            Util.CheckIfLoggingIsEnabled();
            if (GlobalSettings.LogginEnabled)
            {
                if (!File.Exists(logFile))
                {
                    Directory.CreateDirectory(logDirectory);
                    using (File.Create(logFile)) { }
                }
                using (StreamWriter sw = new StreamWriter(logFile, true))
                {
                    sw.WriteLine(string.Format("{0}: {1}", DateTime.Now, message));
                }
            }
        }
    }
}
