/*
 * Gives the admin client's U-Filter licence node its overview control, a new UFilterLicenceControl
 * on each call.
 */
using System.Windows.Forms;

using VideoOS.Platform.Admin;

namespace UFilter.Admin
{
    public class UFilterItemManager : ItemManager
    {
        public override UserControl GenerateOverviewUserControl()
        {
            return new UFilterLicenceControl();
        }
    }
}
