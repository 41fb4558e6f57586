/*
 * Runs one validation pass on a background thread. The pass reads the rules under /RuleFolder and
 * keeps those that have an action id starting with UFilterConstant.MessageIdPrefix and name at
 * least one camera. It then counts the distinct cameras of those rules and compares the count with
 * the licence from the licence manager. The results are published through the properties of the
 * single shared Instance, and Changed is raised on the worker thread, so a UI listener has to move
 * back to its own thread. EnvironmentManager.Instance.ConfigurationService must be set before
 * StartValidation is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

using UFilterCommon;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;
using VideoOS.Platform.License;

namespace UFilter
{
    /// <summary>
    /// Counts the cameras of the rules that use U-Filter's actions against the plug-in's licence.
    /// </summary>
    public class UFilterLicenceHandler
    {
        public static UFilterLicenceHandler Instance { get; } = new UFilterLicenceHandler();

        /// <summary>
        /// Raised from the worker thread when a validation has finished.
        /// </summary>
        public event EventHandler Changed;

        public LicenceStatus LicenceStatus { get; private set; } = LicenceStatus.Pending;
        public LicenseInformation CurrentLicenceState { get; private set; } = new LicenseInformation();
        public int MaxCameraCount => CurrentLicenceState.CounterMax;
        public ReadOnlyCollection<RuleInfo> RulesWithCameras { get; private set; } = new List<RuleInfo>().AsReadOnly();

        private UFilterLicenceHandler()
        {
        }

        public void StartValidation(Guid pluginId)
        {
            // Each call starts a new background thread, so overlapping calls run side by side and
            // the last one to finish leaves its results in the properties.
            new Thread(() => Validate(pluginId)) { IsBackground = true }.Start();
        }

        private void Validate(Guid pluginId)
        {
            IConfigurationService configuration = EnvironmentManager.Instance.ConfigurationService;
            List<RuleInfo> rules = new List<RuleInfo>();
            foreach (ConfigurationItem rule in configuration.GetChildItems("/RuleFolder"))
            {
                // Entries are trimmed before the prefix test, so an id after a comma and a space
                // still matches.
                if (!GetList(rule, "Actions").Any(id => id.StartsWith(UFilterConstant.MessageIdPrefix)))
                    continue;

                // Device paths that resolve to no item (null), or to a non-camera such as a
                // microphone, are dropped; a rule left with no camera is not listed.
                List<ConfigurationItem> cameras = GetList(rule, "Devices").Select(configuration.GetItem)
                    .Where(device => device?.ItemType == "Camera").ToList();
                if (cameras.Count > 0)
                    rules.Add(new RuleInfo(rule.Path, rule.DisplayName, cameras.AsReadOnly()));
            }

            // A null from the licence manager becomes an empty licence: CounterMax 0 and Expire
            // DateTime.MinValue, so the status below comes out Expired.
            LicenseInformation licence = EnvironmentManager.Instance.LicenseManager.GetLicenseInformation(pluginId) ?? new LicenseInformation();
            // A camera shared by several rules counts once: rules on Camera[1],Camera[2] and on
            // Camera[2],Camera[3] give 3.
            licence.Counter = rules.SelectMany(rule => rule.Cameras).Select(camera => camera.Path).Distinct().Count();

            RulesWithCameras = rules.AsReadOnly();
            CurrentLicenceState = licence;
            // Expiry is tested before overuse, so an expired licence reports Expired even when
            // Counter also exceeds CounterMax.
            LicenceStatus = licence.Expire < DateTime.Now ? LicenceStatus.Expired
                : licence.Counter > licence.CounterMax ? LicenceStatus.Overuse
                : LicenceStatus.Ok;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The comma-separated entries of an item's property; none where it is absent.
        /// </summary>
        private static IEnumerable<string> GetList(ConfigurationItem item, string key)
        {
            // A missing property and a null Value both become an empty string, which yields no
            // entries.
            string value = item.Properties.FirstOrDefault(property => property.Key == key)?.Value ?? "";
            return value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(entry => entry.Trim());
        }
    }
}
