// Stand-in for the VMS SDK's licence types (VideoOS.Platform.License). The licence manager stands
// in for a licence server and always refuses: it grants no licence.
using System;

namespace VideoOS.Platform.License
{
    public class LicenseInformation
    {
        public int Counter { get; set; }
        public int CounterMax { get; set; }
        public DateTime Expire { get; set; }
    }

    public class LicenseManager
    {
        /// <summary>
        /// Always null: no licence is granted here.
        /// </summary>
        public LicenseInformation GetLicenseInformation(Guid pluginId)
        {
            return null;
        }
    }
}
