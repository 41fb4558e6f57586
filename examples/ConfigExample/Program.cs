/*
 * Demonstrates UFilterConfig's round trip through an Item, then Util's login settings, printing
 * each step to the console.
 */
using System;
using System.Collections.Generic;

using UFilterCommon;
using VideoOS.Platform;

namespace ConfigExample
{
    /// <summary>
    /// Stores a filter configuration as an item and loads it back, then saves and reads the login
    /// settings.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            UFilterConfig config = new UFilterConfig { FrameRate = 5, CooldownInSec = 30 };
            // Sensitivities is indexed by the ClassType value cast to int.
            config.Sensitivities[(int)ClassType.BUS] = Sensitivity.HIGH;

            Item item = config.ToItem(new FQID());
            Console.WriteLine("Stored item \"{0}\":", item.Name);
            foreach (KeyValuePair<string, string> property in item.Properties)
                Console.WriteLine("  {0} = {1}", property.Key, property.Value);

            // FromItem reads back the item's properties printed above.
            UFilterConfig loaded = UFilterConfig.FromItem(item);
            Console.WriteLine("Loaded: FrameRate {0}, CooldownInSec {1}, BUS {2}",
                loaded.FrameRate, loaded.CooldownInSec, loaded.Sensitivities[(int)ClassType.BUS]);

            // These three values are read back together by GetLoginSettings; the mode is stored by
            // its enum name, which GetLoginSettings parses back into a LoginMode.
            Util.SaveSetting(Util.MilestoneUrl, "http://localhost:8080");
            Util.SaveSetting(Util.LoginMode, LoginMode.CUSTOM_CREDENTIAL.ToString());
            Util.SaveSetting(Util.MilestoneUser, "operator");
            LoginSettings login = Util.GetLoginSettings();
            Console.WriteLine("Login settings: {0}, {1}, user \"{2}\"", login.MilestoneUrl, login.Mode, login.UserName);
        }
    }
}
