// Stand-in for the VMS SDK (VideoOS.Platform), which no registry serves: only the members the
// project calls. EnvironmentManager also stands in for the host's connection to the management
// server.
using System;
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Admin;
using VideoOS.Platform.License;

namespace VideoOS.Platform
{
    public class FQID
    {
    }

    /// <summary>
    /// A stored item: a name and string properties.
    /// </summary>
    public class Item
    {
        public string Name { get; set; }
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public Item(FQID fqid, string name)
        {
            Name = name;
        }
    }

    public class EnvironmentManager
    {
        public static EnvironmentManager Instance { get; } = new EnvironmentManager();

        /// <summary>
        /// The management server's configuration; the host sets it before it starts plug-ins.
        /// </summary>
        public IConfigurationService ConfigurationService { get; set; }
        public LicenseManager LicenseManager { get; } = new LicenseManager();

        public void Log(bool error, string source, string message)
        {
            Console.Error.WriteLine("{0} {1}: {2}", error ? "ERROR" : "INFO", source, message);
        }
    }

    /// <summary>
    /// What the host reads of a plug-in: its id, name, start and admin nodes.
    /// </summary>
    public abstract class PluginDefinition
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract List<ItemNode> ItemNodes { get; }
        public abstract void Init();
    }
}
