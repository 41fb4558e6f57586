// Stand-in for the VMS SDK's admin client types (VideoOS.Platform.Admin): only the members the
// project calls.
using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
    public class ItemNodeUserControl : UserControl
    {
    }

    /// <summary>
    /// Hands the admin client the controls of one item node.
    /// </summary>
    public abstract class ItemManager
    {
        public abstract UserControl GenerateOverviewUserControl();
    }

    /// <summary>
    /// A node the admin client shows in its tree for a plug-in.
    /// </summary>
    public class ItemNode
    {
        public string Name { get; }
        public ItemManager ItemManager { get; }

        public ItemNode(string name, ItemManager itemManager)
        {
            Name = name;
            ItemManager = itemManager;
        }
    }
}
