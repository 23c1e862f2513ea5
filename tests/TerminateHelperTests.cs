/*
 * Checks that Restart leaves a time-out of 20 when the settings file is absent and keeps a value
 * of 5 that was set beforehand.
 */
using CaptureStartPoint.Helpers;
using CMP.Core.Windows.Enums;
using CMP.Core.Windows.Helpers;
using System.IO;
using Xunit;

namespace CaptureStartPoint.Tests
{
    public class TerminateHelperTests
    {
        [Fact]
        public void RestartWritesTheDefaultTimeOutAndKeepsOneThatIsSet()
        {
            // Deleting the settings file first means no earlier time-out can be read back.
            File.Delete(Path.Combine(StartupHelper.DataFolder, "settings.ini"));

            TerminateHelper.Restart();
            Assert.Equal(20, AppSettingsHelper.Get(SettingOption.TimeOutTime, 0));

            AppSettingsHelper.Set(SettingOption.TimeOutTime, 5);
            TerminateHelper.Restart();
            Assert.Equal(5, AppSettingsHelper.Get(SettingOption.TimeOutTime, 0));
        }
    }
}
