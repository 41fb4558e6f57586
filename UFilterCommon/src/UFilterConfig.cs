/*
 * Holds filter settings and converts them to and from a VideoOS.Platform Item, whose Properties
 * dictionary holds every value as a string. ToItem writes each field under a fixed key.
 * FromProperties starts from the defaults and overwrites only the keys present, so a partly filled
 * dictionary still yields a complete config. Arrays travel as JSON and enums as their integer
 * value. FromItem adds the item's Name, which FromProperties never reads. UFilterConstant gathers
 * the shared message identifiers.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using VideoOS.Platform;

namespace UFilterCommon
{
    public class UFilterConfig
    {
        public uint Version { get; set; } = 1;
        public string Name { get; private set; } = "U-Filter Configuration";
        public string HostName { get; private set; } = "";
        /// <summary>
        /// Nine defaults: MEDIUM at positions 0, 3 and 4 and OFF elsewhere, the same count as
        /// ExcludeStoppedObjects.
        /// </summary>
        public Sensitivity[] Sensitivities { get; set; } = { Sensitivity.MEDIUM, Sensitivity.OFF, Sensitivity.OFF, Sensitivity.MEDIUM, Sensitivity.MEDIUM, Sensitivity.OFF, Sensitivity.OFF, Sensitivity.OFF, Sensitivity.OFF };
        public ForwardType ForwardType { get; private set; } = ForwardType.ONCE;
        /// <summary>
        /// Nine entries, all false by default.
        /// </summary>
        public bool[] ExcludeStoppedObjects { get; private set; } = new bool[9];
        public uint CooldownInSec { get; set; } = 60;
        public uint OverloadCooldownInSec { get; set; } = 60;
        public int FrameRate { get; set; } = 1;
        public uint TimeoutInSec { get; set; } = 10;
        /// <summary>
        /// Stored under the key OnceModeDuration, without the InSec suffix, both when written and
        /// when read.
        /// </summary>
        public uint OnceModeDurationInSec { get; private set; } = 1;

        /// <summary>
        /// Name has a private setter, so it is assigned here after the properties are read.
        /// </summary>
        public static UFilterConfig FromItem(Item item)
        {
            UFilterConfig config = FromProperties(item.Properties);
            config.Name = item.Name;
            return config;
        }
        public static UFilterConfig FromProperties(Dictionary<string, string> properties)
        {
            UFilterConfig config = new UFilterConfig();
            // Convert.ToUInt32 throws on a non-numeric or negative string, so one bad value fails
            // the whole load.
            if (properties.ContainsKey("Version")) config.Version = Convert.ToUInt32(properties["Version"]);
            if (properties.ContainsKey("HostName")) config.HostName = properties["HostName"];
            // Expects a JSON array as written by ToItem, for example [3,0,0,3,3,0,0,0,0] for the
            // defaults; the array is kept at whatever length was stored.
            if (properties.ContainsKey("Sensitivities")) config.Sensitivities = JsonConvert.DeserializeObject<Sensitivity[]>(properties["Sensitivities"]);
            if (properties.ContainsKey("ExcludeStoppedObjects")) config.ExcludeStoppedObjects = JsonConvert.DeserializeObject<bool[]>(properties["ExcludeStoppedObjects"]);
            // Parsed as UInt16 and then cast, so a number outside the enum, such as 5, is kept as
            // an unnamed ForwardType value.
            if (properties.ContainsKey("ForwardType")) config.ForwardType = (ForwardType)Convert.ToUInt16(properties["ForwardType"]);
            if (properties.ContainsKey("CooldownInSec")) config.CooldownInSec = Convert.ToUInt32(properties["CooldownInSec"]);
            if (properties.ContainsKey("OverloadCooldownInSec")) config.OverloadCooldownInSec = Convert.ToUInt32(properties["OverloadCooldownInSec"]);
            if (properties.ContainsKey("FrameRate")) config.FrameRate = Convert.ToInt32(properties["FrameRate"]);
            if (properties.ContainsKey("TimeoutInSec")) config.TimeoutInSec = Convert.ToUInt32(properties["TimeoutInSec"]);
            if (properties.ContainsKey("OnceModeDuration")) config.OnceModeDurationInSec = Convert.ToUInt32(properties["OnceModeDuration"]);
            return config;
        }
        public Item ToItem(FQID suggestedFqid)
        {
            // Name becomes the item's own name rather than an entry in Properties.
            Item item = new Item(suggestedFqid, Name);
            item.Properties["Version"] = Version.ToString();
            item.Properties["HostName"] = HostName;
            item.Properties["Sensitivities"] = JsonConvert.SerializeObject(Sensitivities);
            // With the defaults this writes an array of nine false values.
            item.Properties["ExcludeStoppedObjects"] = JsonConvert.SerializeObject(ExcludeStoppedObjects);
            // Written as the integer, for example UNTIL_STOPPED as 1, which matches the UInt16
            // parse in FromProperties.
            item.Properties["ForwardType"] = ((int)ForwardType).ToString();
            item.Properties["CooldownInSec"] = CooldownInSec.ToString();
            item.Properties["OverloadCooldownInSec"] = OverloadCooldownInSec.ToString();
            item.Properties["FrameRate"] = FrameRate.ToString();
            item.Properties["TimeoutInSec"] = TimeoutInSec.ToString();
            item.Properties["OnceModeDuration"] = OnceModeDurationInSec.ToString();
            return item;
        }
    }

    /// <summary>
    /// Message identifiers; both full names begin with MessageIdPrefix.
    /// </summary>
    public static class UFilterConstant {
        public const string MessageIdPrefix = "UFilter.";
        public const string StartForwarding = "UFilter.StartForwarding";
        public const string StopForwarding = "UFilter.StopForwarding";
    }
}
