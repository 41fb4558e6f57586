// Stand-in for the management server's configuration API
// (VideoOS.ConfigurationApi.ClientService): only the members the project calls, and a stand-in
// server that reads the configuration's items from a JSON file.
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace VideoOS.ConfigurationApi.ClientService
{
    public class Property
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class ConfigurationItem
    {
        public string Path { get; set; }
        public string ParentPath { get; set; }
        public string ItemType { get; set; }
        public string DisplayName { get; set; }
        public Property[] Properties { get; set; } = new Property[0];
    }

    public interface IConfigurationService
    {
        /// <summary>
        /// The item at path, or null where there is none.
        /// </summary>
        ConfigurationItem GetItem(string path);
        ConfigurationItem[] GetChildItems(string path);
    }

    /// <summary>
    /// Stand-in management server over a file holding a JSON array of ConfigurationItems.
    /// </summary>
    public class FileConfigurationService : IConfigurationService
    {
        private readonly ConfigurationItem[] _items;

        public FileConfigurationService(string fileName)
        {
            _items = JsonConvert.DeserializeObject<ConfigurationItem[]>(File.ReadAllText(fileName));
        }

        public ConfigurationItem GetItem(string path)
        {
            return _items.FirstOrDefault(item => item.Path == path);
        }

        public ConfigurationItem[] GetChildItems(string path)
        {
            return _items.Where(item => item.ParentPath == path).ToArray();
        }
    }
}
