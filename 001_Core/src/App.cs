/*
 * Holds process-wide settings as static members, most read once from environment variables when
 * the type is first used, with a literal fallback when the variable is unset. Static initializers
 * run in textual order, so UserAgent is set before UserAgentBase and VERSION_FILE_API_USER_AGENT
 * copy it. Changing Version or UserAgentBase later affects GetUserAgent, but not
 * VERSION_FILE_API_USER_AGENT, which is computed once.
 */
using System;
namespace Core
{
    public enum Envirnoments
    {
        dev,
        qa,
        prod
    }

    public enum LocalAppFolders
    {
        Downloads,
        Installer,
        TempDownload,
        TempInstall
    }
    public static class App
    {
        public const string AppName = "PDFWin";

        public static String AppExecuteable { get; } = "PDFWin.exe";

        public static string AppLogsFolder { get; } = "PDFWinLogs";
        public static string AppLogsEnvKey { get; } = "PDFWinloggingEnable";

        public static string TaskLogsFolder { get; } = "PDFWinTaskLogs";

        public static string TaskLogsLogsFolderFile { get; } = "PDFWinTaskLogs.txt";

        /// <summary>
        /// The ?? fallback applies only when INSTALLER_APP_VERSION is absent; a variable set to an
        /// empty string is kept as is.
        /// </summary>
        public static string Version { get; set; } =  Environment.GetEnvironmentVariable("INSTALLER_APP_VERSION") ?? "1.0.0" ;
        public const string AssemblyFileVersion = "1.0.0.0";

        public static string LocalApplicationData { get; } = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        public static string ACTIVE_BASE_URL = Environment.GetEnvironmentVariable("BACKEND_URL") ?? "__BACKEND_URL__";
        public static string ACTIVE_VERSION_FILE_URL = Environment.GetEnvironmentVariable("BACKEND_URL_UPDATE") ?? "__BACKEND_URL_UPDATE__";

        public static string PDF_JAR_URL = Environment.GetEnvironmentVariable("PDF_JAR_URL") ?? "https://www.software-vendor.example/downloads/pdfjar.zip";
        public static string PDF_JRE_URL = Environment.GetEnvironmentVariable("PDF_JRE_URL") ?? "https://www.software-vendor.example/downloads/jre.zip";

        
        // User agent related parameters
        public static String UserAgent = Environment.GetEnvironmentVariable("USER_AGENT") ?? "__USER_AGENT__";
        /// <summary>
        /// Copies UserAgent once at initialization, so later changes to UserAgent do not reach it.
        /// </summary>
        public static String UserAgentBase { get; set; } = UserAgent;
        /// <summary>
        /// For example, base "X", version "1.0.0" and UUID "abc" give "X/1.0.0/abc".
        /// </summary>
        public static String GetUserAgent(String UUID) => UserAgentBase + "/" + Version + "/" + UUID;
        /// <summary>
        /// Ends with a trailing slash and no UUID.
        /// </summary>
        public static String VERSION_FILE_API_USER_AGENT = UserAgent + "/" + Version + "/";
        
        // EOF User agent related parameters

        public const string PostUpdateExe = "update.exe";

        /// <summary>
        /// Holds the enum name as text, "prod".
        /// </summary>
        public static string env = Envirnoments.prod.ToString();

        public static string UpdaterTaskName = "PDFWinUpdaterTask";


        // Events related params
        public static string EventBaseAppName = Environment.GetEnvironmentVariable("EVENT_BASE_APP_NAME") ?? "__EVENT_BASE_APP_NAME__";
        // EOF Events related params



    }
}
