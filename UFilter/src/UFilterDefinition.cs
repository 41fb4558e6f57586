using System;
using System.Collections.Generic;

using UFilter.Admin;
using VideoOS.Platform;
using VideoOS.Platform.Admin;

namespace UFilter
{
    /// <summary>
    /// The plug-in as the VMS host loads it.
    /// </summary>
    public class UFilterDefinition : PluginDefinition
    {
        private static readonly Guid PluginId = new Guid("5d2c6f0e-8a41-4b7e-9c3d-1f6e2a7b9c40");

        public override Guid Id => PluginId;
        public override string Name => "U-Filter";
        public override List<ItemNode> ItemNodes { get; } = new List<ItemNode> { new ItemNode("U-Filter licence", new UFilterItemManager()) };

        /// <summary>
        /// Starts the licence validation; the overview refreshes when it has finished.
        /// </summary>
        public override void Init()
        {
            UFilterLicenceHandler.Instance.StartValidation(Id);
        }
    }
}
