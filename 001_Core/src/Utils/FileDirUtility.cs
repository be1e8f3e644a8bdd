/*
 * Provides static helpers for checking, measuring, creating and deleting files and directories.
 * Some of them report outcomes only by writing to the console and return no status. FileExists and
 * DeleteDirectory swallow some or all failures, while DirSize lets I/O exceptions reach the
 * caller.
 */
using System;

namespace Core.Utils
{
    public static class FileDirUtility
    {
        /// <summary>
        /// Any exception becomes false, so a caller cannot tell a missing file from a path it could
        /// not check.
        /// </summary>
        public static bool FileExists(string path)
        {
            try
            {
                return System.IO.File.Exists(path);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent directories.
        /// </summary>
        public static void CreateDirectoryIfNotExists(string path) {
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
                Console.WriteLine($"Directory {path} created.");
            }
            else
            {
                Console.WriteLine($"Directory {path} already exists.");
            }
        }

        public static bool DirectoryExists(string path) {
            if (System.IO.Directory.Exists(path))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums file lengths recursively; two files of 10 and 20 bytes plus a subfolder holding 5
        /// bytes give 35.
        /// </summary>
        public static long DirSize(System.IO.DirectoryInfo d)
        {
            long size = 0;
            // Get all files in the directory
            System.IO.FileInfo[] fis = d.GetFiles();
            foreach (System.IO.FileInfo fi in fis)
            {
                size += fi.Length;
            }
            // Recursively find and sum sizes of all subdirectories
            System.IO.DirectoryInfo[] dis = d.GetDirectories();
            foreach (System.IO.DirectoryInfo di in dis)
            {
                size += DirSize(di);
            }

            return size;
        }


        // get size of a file
        public static long GetFileLength(string filePath)
        {
            // A missing file returns 0, the same as an empty file.
            long length = 0;
            if (System.IO.File.Exists(filePath))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                length = fileInfo.Length;
            }
            return length;
        }


        // Delete a directory including all its content
        public static void DeleteDirectory(string directoryPath)
        {
            // Only IOException and UnauthorizedAccessException are caught and logged; other
            // exceptions propagate.
            if (System.IO.Directory.Exists(directoryPath))
            {
                try
                {
                    System.IO.Directory.Delete(directoryPath, true);
                    Console.WriteLine($"Directory '{directoryPath}' and its contents deleted successfully.");
                }
                catch (System.IO.IOException e)
                {
                    Console.WriteLine($"Error deleting directory: {e.Message}");
                }
                catch (UnauthorizedAccessException e)
                {
                    Console.WriteLine($"Unauthorized to delete directory: {e.Message}");
                }
            }
            else
            {
                Console.WriteLine($"Directory '{directoryPath}' does not exist.");
            }
        }


    }
}
