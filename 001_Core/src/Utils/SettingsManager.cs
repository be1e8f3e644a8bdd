/*
 * Reads settings.txt from the given folder as one string. A missing file, empty content or any
 * exception all yield an empty string, with the exception message printed to the console.
 */
using System;
using System.IO;

namespace Core.Utils
{
    public static class SettingsManager
    {
        public static String ReadSettingsFile(string folderPath)
        {
            try
            {
                // A null folderPath makes Path.Combine throw, which the catch below turns into an
                // empty result.
                var filePath = System.IO.Path.Combine(folderPath, "settings.txt");

                if (System.IO.File.Exists(filePath))
                {
                    string content = System.IO.File.ReadAllText(filePath);
                    return String.IsNullOrEmpty(content) ? string.Empty : content;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
                return string.Empty;
            }
        }
    }
}
