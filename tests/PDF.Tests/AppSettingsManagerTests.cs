using System;
using System.IO;
using PDF.Configurations;
using Xunit;

namespace PDF.Tests
{
    public class AppSettingsManagerTests
    {
        /// <summary>
        /// Runs in an application domain of its own, as in a program just started: under Mono the
        /// appSettings read first stay cached, RefreshSection notwithstanding. Another key stays
        /// beside the one deleted, since Mono does not save a section whose last key is removed.
        /// </summary>
        [Fact]
        public void AValueSetIsReadBackThenDeletedAndDeletingItAgainThrows()
        {
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings><add key=\"otherKey\" value=\"kept\" /></appSettings></configuration>");
            var domain = AppDomain.CreateDomain("settings", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                domain.DoCallBack(SetReadAndDelete);
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        private static void SetReadAndDelete()
        {
            AppSettingsManager.SetValue("testKey", "first");
            AppSettingsManager.SetValue("testKey", "second");

            Assert.Equal("second", AppSettingsManager.GetValue("testKey"));
            Assert.True(AppSettingsManager.KeyExists("testKey"));

            AppSettingsManager.DeleteKey("testKey");

            var error = Assert.Throws<Exception>(() => AppSettingsManager.DeleteKey("testKey"));
            Assert.Equal("Key 'testKey' does not exist.", error.Message);
        }
    }
}
