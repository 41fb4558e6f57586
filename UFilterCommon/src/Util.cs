/*
 * Persists settings as values under HKLM\SOFTWARE\UFilter and assembles the login values into a
 * LoginSettings. LoadSetting writes the default back when a value is absent, so the first read
 * creates the entry. The password passes through ProtectedData with LocalMachine scope and Base64,
 * so it decrypts only on the machine that stored it.
 */
using Microsoft.Win32;
using System;
using System.Security.Cryptography;
using System.Text;

namespace UFilterCommon
{
    public static class Util
    {
        private const string RegistryKey = @"SOFTWARE\UFilter";

        public const string MilestoneUrl = "milestoneUrl";
        public const string MilestoneUser = "milestoneUser";
        public const string MilestonePassword = "milestonePassword";
        public const string LoginMode = "loginMode";

        /// <summary>
        /// CreateSubKey opens the key, or creates it if it is absent. The password is stored
        /// encrypted for this machine, never as plain text.
        /// </summary>
        public static void SaveSetting<T>(string key, T value)
        {
            var regKey = Registry.LocalMachine.CreateSubKey(RegistryKey);
            // The cast to object lets both branches of the conditional share one type.
            regKey.SetValue(key, key == MilestonePassword ? (object)Protect(value as string) : value);
            regKey.Close();
        }

        public static T LoadSetting<T>(string key, T defaultValue)
        {
            var regKey = Registry.LocalMachine.CreateSubKey(RegistryKey);

            var value = regKey.GetValue(key);
            if (value == null)
            {
                // The default is stored without protection; for the password that default is
                // empty, which Unprotect returns unchanged.
                regKey.SetValue(key, defaultValue);
                value = defaultValue;
            }
            regKey.Close();

            // A stored value of another type, such as a DWORD read back as a string, makes this
            // cast throw InvalidCastException.
            return (T)value;
        }

        public static LoginSettings GetLoginSettings()
        {
            // The login mode is stored by name, so Enum.Parse throws on any name that LoginMode
            // does not define.
            return new LoginSettings(
                LoadSetting(MilestoneUrl, "http://localhost"),
                (LoginMode)Enum.Parse(typeof(LoginMode), LoadSetting(LoginMode, UFilterCommon.LoginMode.DEFAULT.ToString())),
                LoadSetting(MilestoneUser, ""),
                Unprotect(LoadSetting(MilestonePassword, "")));
        }

        private static string Protect(string password) =>
            Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.LocalMachine));

        /// <summary>
        /// An empty string means no password was saved, so decryption is skipped.
        /// </summary>
        private static string Unprotect(string stored) => stored.Length == 0 ? stored :
            Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.LocalMachine));
    }

    /// <summary>
    /// Immutable holder for the values that GetLoginSettings reads.
    /// </summary>
    public class LoginSettings {
        public string MilestoneUrl { get; }
        public UFilterCommon.LoginMode Mode { get; }
        public string UserName { get; }
        public string Password { get; }

        public LoginSettings(string milestoneUrl, UFilterCommon.LoginMode mode, string userName, string password)
        {
            this.MilestoneUrl = milestoneUrl;
            this.Mode = mode;
            this.UserName = userName;
            this.Password = password;
        }
    }
}
