/*
 * Tests the Core.Utils file helpers. Each test runs against a fresh temporary folder that the
 * field initializer creates and Dispose removes with all its contents. xUnit builds a new instance
 * for each test, so the tests share no files.
 */
using System;
using System.IO;
using Core.Utils;
using Xunit;

namespace PDF.Tests
{
    public class CoreUtilsTests : IDisposable
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pdfwin-utils-" + Guid.NewGuid())).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SettingsFileIsReadOrEmptyWhenMissing()
        {
            // The folder is new and empty, so settings.txt is missing and an empty string is
            // expected, not an exception.
            Assert.Equal(string.Empty, SettingsManager.ReadSettingsFile(folder));

            File.WriteAllText(Path.Combine(folder, "settings.txt"), "theme=dark");

            Assert.Equal("theme=dark", SettingsManager.ReadSettingsFile(folder));
        }

        [Fact]
        public void NestedTreeIsCreatedMeasuredAndDeleted()
        {
            string tree = Path.Combine(folder, "tree");
            string nested = Path.Combine(tree, "a", "b");

            FileDirUtility.CreateDirectoryIfNotExists(nested);
            File.WriteAllBytes(Path.Combine(tree, "one.bin"), new byte[3]);
            File.WriteAllBytes(Path.Combine(nested, "two.bin"), new byte[5]);

            Assert.True(FileDirUtility.DirectoryExists(nested));
            // Three bytes at the top plus five bytes two levels down give 8, so DirSize has to
            // count the whole tree.
            Assert.Equal(8, FileDirUtility.DirSize(new DirectoryInfo(tree)));
            Assert.Equal(5, FileDirUtility.GetFileLength(Path.Combine(nested, "two.bin")));
            // A missing file gives a length of 0 rather than throwing.
            Assert.Equal(0, FileDirUtility.GetFileLength(Path.Combine(nested, "missing.bin")));

            FileDirUtility.DeleteDirectory(tree);
            // The second call on a folder that is already gone must not throw.
            FileDirUtility.DeleteDirectory(tree);

            Assert.False(FileDirUtility.DirectoryExists(tree));
            Assert.False(FileDirUtility.FileExists(Path.Combine(nested, "two.bin")));
        }
    }
}
