/*
 * Checks UFilterConfig's conversions: a round trip through FromProperties, ToItem and FromItem,
 * the defaults kept for missing keys, and the exception on a value that does not parse. The
 * expectations also pin down string forms FromProperties accepts, such as a bracketed true/false
 * list for ExcludeStoppedObjects and a number for ForwardType.
 */
using System;
using System.Collections.Generic;

using UFilterCommon;
using VideoOS.Platform;
using Xunit;

namespace UFilter.Tests
{
    public class UFilterConfigTests
    {
        [Fact]
        public void ToItemThenFromItemKeepsEveryValueAndTakesNameFromItem()
        {
            // Starting from properties exercises the string forms too; the key OnceModeDuration is
            // read into OnceModeDurationInSec.
            UFilterConfig config = UFilterConfig.FromProperties(new Dictionary<string, string>
            {
                ["HostName"] = "host-7",
                ["ExcludeStoppedObjects"] = "[true,false,false,true,false,false,false,false,true]",
                ["ForwardType"] = "1",
                ["OnceModeDuration"] = "9",
            });
            config.Version = 2;
            config.Sensitivities[(int)ClassType.BOAT] = Sensitivity.VERY_HIGH;
            config.CooldownInSec = 11;
            config.OverloadCooldownInSec = 12;
            config.FrameRate = 13;
            config.TimeoutInSec = 14;

            Item item = config.ToItem(new FQID());
            // The name is changed after ToItem, so a match on loaded.Name shows FromItem takes
            // Name from the item itself.
            item.Name = "Gate";
            UFilterConfig loaded = UFilterConfig.FromItem(item);

            Assert.Equal("Gate", loaded.Name);
            Assert.Equal(2u, loaded.Version);
            Assert.Equal("host-7", loaded.HostName);
            Assert.Equal(config.Sensitivities, loaded.Sensitivities);
            Assert.Equal(new[] { true, false, false, true, false, false, false, false, true }, loaded.ExcludeStoppedObjects);
            // ForwardType "1" is read as UNTIL_STOPPED.
            Assert.Equal(ForwardType.UNTIL_STOPPED, loaded.ForwardType);
            Assert.Equal(11u, loaded.CooldownInSec);
            Assert.Equal(12u, loaded.OverloadCooldownInSec);
            Assert.Equal(13, loaded.FrameRate);
            Assert.Equal(14u, loaded.TimeoutInSec);
            Assert.Equal(9u, loaded.OnceModeDurationInSec);
        }

        [Fact]
        public void FromPropertiesKeepsTheDefaultsOfMissingKeys()
        {
            UFilterConfig config = UFilterConfig.FromProperties(new Dictionary<string, string> { ["FrameRate"] = "4" });

            Assert.Equal(4, config.FrameRate);
            // Nine entries indexed by ClassType, with these values when the Sensitivities key is
            // absent.
            Assert.Equal(new[] { Sensitivity.MEDIUM, Sensitivity.OFF, Sensitivity.OFF, Sensitivity.MEDIUM, Sensitivity.MEDIUM, Sensitivity.OFF, Sensitivity.OFF, Sensitivity.OFF, Sensitivity.OFF }, config.Sensitivities);
            // With no ForwardType key the default is ONCE, and the other absent keys keep the
            // defaults checked below.
            Assert.Equal(ForwardType.ONCE, config.ForwardType);
            Assert.Equal(60u, config.CooldownInSec);
            Assert.Equal(10u, config.TimeoutInSec);
            Assert.Equal(1u, config.OnceModeDurationInSec);
        }

        [Fact]
        public void FromPropertiesThrowsOnAMalformedValue()
        {
            // A non-numeric value for a numeric key throws FormatException instead of falling back
            // to the default.
            Assert.Throws<FormatException>(() => UFilterConfig.FromProperties(new Dictionary<string, string> { ["CooldownInSec"] = "soon" }));
        }
    }
}
