/*
 * Runs the built PDFWin.exe under mono as a child process. XDG_DATA_HOME points at a fresh
 * temporary folder, so the program's data lands there. The stubs folder comes first on PATH, and
 * any extra environment variables a test sets are added. Run waits for the program to end, keeps
 * its standard error and returns its exit code. Dispose deletes the data folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace PDF.Tests
{
    /// <summary>
    /// Runs the built PDFWin.exe under mono in its own process, as its users start it, with a
    /// LocalApplicationData folder of its own.
    /// </summary>
    public class PDFWinProcess : IDisposable
    {
        /// <summary>
        /// Found once by climbing parent folders from the test binaries until one contains stubs.
        /// </summary>
        public static readonly string RepoRoot = FindRepoRoot();

        public string DataFolder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pdfwin-test-" + Guid.NewGuid())).FullName;
        public Dictionary<string, string> Environment { get; } = new Dictionary<string, string>();
        public string StandardError { get; private set; }

        public string AppFolder => Path.Combine(DataFolder, "PDFWin");

        public int Run(params string[] arguments)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDFWin.exe") + "\" " + string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["XDG_DATA_HOME"] = DataFolder;
            // MONO_IOMAP=all lets mono resolve paths regardless of letter case and slash
            // direction.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["PATH"] = Path.Combine(RepoRoot, "stubs") + ":" + start.EnvironmentVariables["PATH"];
            // Test-set variables are applied last, so they override the defaults above.
            foreach (var variable in Environment)
            {
                start.EnvironmentVariables[variable.Key] = variable.Value;
            }
            using (var process = Process.Start(start))
            {
                // Read to the end: a program that it starts again keeps the pipe open until it ends too.
                var error = process.StandardError.ReadToEndAsync();
                // After three minutes the process is killed and the test fails with
                // TimeoutException.
                if (!error.Wait(TimeSpan.FromMinutes(3)))
                {
                    process.Kill();
                    throw new TimeoutException("PDFWin.exe did not end");
                }
                process.WaitForExit();
                StandardError = error.Result;
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            Directory.Delete(DataFolder, true);
        }

        private static string FindRepoRoot()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }
            return folder.FullName;
        }
    }
}
