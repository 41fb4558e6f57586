using System.Collections.ObjectModel;

using VideoOS.ConfigurationApi.ClientService;

namespace UFilter
{
    /// <summary>
    /// A rule that uses a U-Filter action, with the cameras it counts for the licence.
    /// </summary>
    public class RuleInfo
    {
        /// <summary>
        /// The rule item's Path.
        /// </summary>
        public string Id { get; }
        public string DisplayName { get; }
        public ReadOnlyCollection<ConfigurationItem> Cameras { get; }

        public RuleInfo(string id, string displayName, ReadOnlyCollection<ConfigurationItem> cameras)
        {
            this.Id = id;
            this.DisplayName = displayName;
            this.Cameras = cameras;
        }
    }
}
