using System;
using System.Windows.Forms;

using UFilter;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;
using VideoOS.Platform.Admin;

namespace AdminClient
{
    /// <summary>
    /// Does the admin client's part: connects to the (stand-in) management server over the file
    /// named on the command line, starts the plug-in and shows its licence overview.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            EnvironmentManager.Instance.ConfigurationService = new FileConfigurationService(args[0]);
            UFilterDefinition definition = new UFilterDefinition();
            definition.Init();

            ItemNode node = definition.ItemNodes[0];
            UserControl overview = node.ItemManager.GenerateOverviewUserControl();
            Form window = new Form { Text = node.Name, ClientSize = overview.Size };
            window.Controls.Add(overview);
            Application.Run(window);
        }
    }
}
