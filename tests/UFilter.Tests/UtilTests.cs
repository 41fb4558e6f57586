/*
 * Exercises Util's registry-backed settings against the machine's real SOFTWARE\UFilter key, so
 * the tests need write access to HKEY_LOCAL_MACHINE. The first test leaves the login values it
 * saves in place.
 */
using System;

using Microsoft.Win32;
using UFilterCommon;
using Xunit;

namespace UFilter.Tests
{
    /// <summary>
    /// Reads and writes the machine's registry key SOFTWARE\UFilter.
    /// </summary>
    public class UtilTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAsLoginSettings()
        {
            Util.SaveSetting(Util.MilestoneUrl, "http://127.0.0.1:8081");
            Util.SaveSetting(Util.LoginMode, "CUSTOM_CREDENTIAL");
            Util.SaveSetting(Util.MilestoneUser, "tester");
            Util.SaveSetting(Util.MilestonePassword, "secret");

            LoginSettings settings = Util.GetLoginSettings();

            Assert.Equal("http://127.0.0.1:8081", settings.MilestoneUrl);
            Assert.Equal(LoginMode.CUSTOM_CREDENTIAL, settings.Mode);
            Assert.Equal("tester", settings.UserName);
            Assert.Equal("secret", settings.Password);
            // The password comes back in clear but must not be stored as that plain text in the
            // registry value.
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\UFilter"))
                Assert.DoesNotContain("secret", (string)regKey.GetValue(Util.MilestonePassword));
        }

        [Fact]
        public void LoadSettingOfAnAbsentValueWritesTheDefaultBack()
        {
            string key = "test-" + Guid.NewGuid();
            try
            {
                Assert.Equal("fallback", Util.LoadSetting(key, "fallback"));
                // Getting "fallback" again, not "other", shows the first call wrote its default
                // back as the stored value.
                Assert.Equal("fallback", Util.LoadSetting(key, "other"));
            }
            finally
            {
                // Opened writable so the test value is deleted even when an assertion fails.
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\UFilter", true))
                    regKey.DeleteValue(key);
            }
        }

        [Fact]
        public void AnUnknownLoginModeNameThrows()
        {
            Util.SaveSetting(Util.LoginMode, "default");
            try
            {
                // Mode names are matched as enum names, so lower-case "default" does not match
                // DEFAULT and throws ArgumentException.
                Assert.Throws<ArgumentException>(() => Util.GetLoginSettings());
            }
            finally
            {
                // Restored to DEFAULT so later reads of the login settings do not throw.
                Util.SaveSetting(Util.LoginMode, LoginMode.DEFAULT.ToString());
            }
        }
    }
}
