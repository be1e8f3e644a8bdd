/*
 * End-to-end tests of the first-start window. The first test serves the JRE and converter archives
 * from a Python download site. It checks that app.config marks the JRE as downloaded, that the
 * extracted sizes match and that the temporary download folder is gone. It also checks that
 * explorer.exe was asked to start PDFWin.exe again under mono. The second points the JRE URL at an
 * address that cannot serve it and presses OK on the error box. The third shows that a JRE already
 * marked downloaded skips the download.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace PDF.Tests
{
    public class SetupWindowTests
    {
        [Fact]
        public void FirstRunDownloadsJreAndConverterThenStartsTheProgramAgain()
        {
            var site = Process.Start(new ProcessStartInfo("python3")
            {
                Arguments = $"\"{Path.Combine(PDFWinProcess.RepoRoot, "stubs", "download_site.py")}\" \"{Path.Combine(Path.GetTempPath(), "pdfwin-download-site")}\"",
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                using (var app = new PDFWinProcess())
                {
                    // The site script prints its base URL as its first output line, and reading it
                    // blocks until that line appears.
                    string baseUrl = site.StandardOutput.ReadLine();
                    app.Environment["PDF_JRE_URL"] = baseUrl + "jre.zip";
                    app.Environment["PDF_JAR_URL"] = baseUrl + "pdfjar.zip";

                    Assert.Equal(0, app.Run());

                    string settings = File.ReadAllText(Path.Combine(app.AppFolder, "app.config"));
                    Assert.Contains("<add key=\"jreDownloaded\" value=\"1\" />", settings);
                    Assert.Contains("<add key=\"allowAnotherInstance\" value=\"0\" />", settings);
                    // These are the expected byte totals of the extracted JRE tree and of the
                    // converter jar from the site.
                    Assert.Equal(231246305, Core.Utils.FileDirUtility.DirSize(new DirectoryInfo(Path.Combine(app.AppFolder, "jre-1.8"))));
                    Assert.Equal(57419182, new FileInfo(Path.Combine(app.AppFolder, "docs-to-pdf-converter-1.8.jar")).Length);
                    Assert.False(Directory.Exists(Path.Combine(app.AppFolder, "TempDownload")));
                    Assert.Contains("explorer.exe stand-in: mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDFWin.exe"), app.StandardError);
                }
            }
            finally
            {
                // The Python site is killed even when the test fails.
                site.Kill();
            }
        }

        [Fact]
        public void AFailedDownloadShowsTheErrorBoxAndEndsAfterOk()
        {
            using (var app = new PDFWinProcess())
            {
                app.Environment["PDF_JRE_URL"] = "http://127.0.0.1:9/jre.zip";
                // The program waits on its modal error box, so it runs on another task. Meanwhile
                // xdotool waits up to 60 seconds for a window titled Error and sends Return to it.
                var run = Task.Run(() => app.Run());
                // Presses OK on the error box once it shows.
                var pressOk = Process.Start("timeout", "60 xdotool search --sync --name ^Error$ key --window %1 Return");
                pressOk.WaitForExit();

                Assert.Equal(0, run.Result);
                Assert.Equal(0, pressOk.ExitCode);
                // After the failed download, jreDownloaded stays at 0.
                Assert.Contains("<add key=\"jreDownloaded\" value=\"0\" />", File.ReadAllText(Path.Combine(app.AppFolder, "app.config")));
            }
        }

        [Fact]
        public void WhenJreIsAlreadyDownloadedTheWindowClosesAtOnce()
        {
            using (var app = new PDFWinProcess())
            {
                Directory.CreateDirectory(app.AppFolder);
                File.WriteAllText(Path.Combine(app.AppFolder, "app.config"),
                    "<configuration><appSettings><add key=\"jreDownloaded\" value=\"1\" /></appSettings></configuration>");
                // This URL would fail if used. With jreDownloaded already at 1, no download is
                // attempted and the program is not started again.
                app.Environment["PDF_JRE_URL"] = "http://127.0.0.1:9/jre.zip";

                Assert.Equal(0, app.Run());

                Assert.False(Directory.Exists(Path.Combine(app.AppFolder, "TempDownload")));
                Assert.DoesNotContain("explorer.exe", app.StandardError);
            }
        }
    }
}
