/*
 * End-to-end tests of the event reports PDFWin sends when it is started with an uninstall or
 * update_completed argument. Each test runs the built program in its own process and points its
 * backend at a loopback listener through environment variables. It then checks the request path,
 * the User-Agent and the log file. The log lies under the data folder in PDFWinLogs, named after
 * the MAC-based GUID, and is written only while PDFWinloggingEnable is 1.
 */
using System;
using System.IO;
using Xunit;

namespace PDF.Tests
{
    public class EventReportTests
    {
        private static PDFWinProcess EventReporter(LoopbackListener server)
        {
            var app = new PDFWinProcess();
            // With these settings the path is expected to be /events/pdfwin_uninstall and the
            // User-Agent PDFWinAgent/2.3.4/ followed by the MAC GUID.
            app.Environment["BACKEND_URL"] = server.BaseUrl + "events/";
            app.Environment["EVENT_BASE_APP_NAME"] = "PDFWin";
            app.Environment["USER_AGENT"] = "PDFWinAgent";
            app.Environment["INSTALLER_APP_VERSION"] = "2.3.4";
            return app;
        }

        /// <summary>
        /// GetMacUUID runs here on the same machine as the program, so it yields the same file name
        /// the program uses.
        /// </summary>
        private static string LogFile(PDFWinProcess app) => Path.Combine(app.DataFolder, "PDFWinLogs", Util.GetMacUUID() + ".txt");

        [Fact]
        public void UninstallIsReportedWithTheUserAgentAndLogged()
        {
            using (var server = new LoopbackListener())
            using (var app = EventReporter(server))
            {
                app.Environment["PDFWinloggingEnable"] = "1";

                Assert.Equal(0, app.Run("uninstall"));

                var received = server.Request();
                Assert.Equal("/events/pdfwin_uninstall", received.Path);
                Assert.Equal("PDFWinAgent/2.3.4/" + Util.GetMacUUID(), received.UserAgent);
                string log = File.ReadAllText(LogFile(app));
                Assert.Contains("Sending Request\nEvent Name: pdfwin_uninstall", log);
                Assert.Contains("Response StatusCode: OK", log);
            }
        }

        [Fact]
        public void UpdateCompletedIsReportedAndNothingIsLoggedWhenLoggingIsOff()
        {
            using (var server = new LoopbackListener())
            using (var app = EventReporter(server))
            {
                Assert.Equal(0, app.Run("update_completed"));

                Assert.Equal("/events/pdfwin_update_completed", server.Request().Path);
                Assert.False(Directory.Exists(Path.Combine(app.DataFolder, "PDFWinLogs")));
            }
        }

        [Fact]
        public void LoggingTurnedOnAfterTheLoggerIsFirstUsedWritesTheLog()
        {
            // The logger runs inside this test process, so the environment is changed for the
            // whole process and put back in finally.
            string dataFolder = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            using (var app = new PDFWinProcess())
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", app.DataFolder);
                try
                {
                    // Logging is off for this first call and turned on only afterwards, so the
                    // test requires the logger to honour the switch after its first use.
                    Logger.EventLogger.Log("while off");
                    Environment.SetEnvironmentVariable("PDFWinloggingEnable", "1");
                    Logger.EventLogger.Log("while on");

                    string log = File.ReadAllText(LogFile(app));
                    Assert.Contains("while on", log);
                    Assert.DoesNotContain("while off", log);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PDFWinloggingEnable", null);
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
                }
            }
        }

        [Fact]
        public void AFailedReportStillEndsAndIsLogged()
        {
            using (var server = new LoopbackListener(500))
            using (var app = EventReporter(server))
            {
                app.Environment["PDFWinloggingEnable"] = "1";

                Assert.Equal(0, app.Run("uninstall"));

                string log = File.ReadAllText(LogFile(app));
                // The listener answers 500, yet the exit code must still be 0. The log must name
                // the failed URL and the status, and must hold no response entry.
                Assert.Contains("Error While Sneding RequestURL: " + server.BaseUrl + "events/pdfwin_uninstall", log);
                Assert.Contains("Response StatusCode: InternalServerError", log);
                Assert.DoesNotContain("Response\nEvent Name", log);
            }
        }
    }
}
