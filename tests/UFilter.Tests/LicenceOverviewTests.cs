/*
 * Drives the licence overview end to end. A JSON configuration is written to a temporary file and
 * served by FileConfigurationService, and the overview control is shown in a form. Its named child
 * controls are checked before and after the background validation that Init starts. The test
 * shares UFilterLicenceHandler.Instance and EnvironmentManager.Instance with the whole process, so
 * its pending checks hold only while no validation has yet run there.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;
using Xunit;

namespace UFilter.Tests
{
    public class LicenceOverviewTests
    {
        /// <summary>
        /// Rules A and B qualify, C has no U-Filter action, and D names only a microphone; A and B
        /// share Camera[2], giving 3 distinct cameras. Only the rule items carry the '/RuleFolder'
        /// ParentPath that GetChildItems matches.
        /// </summary>
        private const string Configuration = @"[
            { 'Path': 'Camera[1]', 'ItemType': 'Camera', 'DisplayName': 'One' },
            { 'Path': 'Camera[2]', 'ItemType': 'Camera', 'DisplayName': 'Two' },
            { 'Path': 'Camera[3]', 'ItemType': 'Camera', 'DisplayName': 'Three' },
            { 'Path': 'Camera[4]', 'ItemType': 'Camera', 'DisplayName': 'Four' },
            { 'Path': 'Microphone[1]', 'ItemType': 'Microphone', 'DisplayName': 'Mic' },
            { 'Path': 'Rule[A]', 'ParentPath': '/RuleFolder', 'DisplayName': 'A', 'Properties': [
                { 'Key': 'Actions', 'Value': 'UFilter.StartForwarding' }, { 'Key': 'Devices', 'Value': 'Camera[1],Camera[2]' } ] },
            { 'Path': 'Rule[B]', 'ParentPath': '/RuleFolder', 'DisplayName': 'B', 'Properties': [
                { 'Key': 'Actions', 'Value': 'Record, UFilter.StopForwarding' }, { 'Key': 'Devices', 'Value': 'Camera[2], Camera[3], Microphone[1]' } ] },
            { 'Path': 'Rule[C]', 'ParentPath': '/RuleFolder', 'DisplayName': 'C', 'Properties': [
                { 'Key': 'Actions', 'Value': 'Record' }, { 'Key': 'Devices', 'Value': 'Camera[4]' } ] },
            { 'Path': 'Rule[D]', 'ParentPath': '/RuleFolder', 'DisplayName': 'D', 'Properties': [
                { 'Key': 'Actions', 'Value': 'UFilter.StartForwarding' }, { 'Key': 'Devices', 'Value': 'Microphone[1]' } ] }
        ]";

        [Fact]
        public void OverviewShowsPendingThenTheValidatedRulesAndCounts()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Configuration);
            EnvironmentManager.Instance.ConfigurationService = new FileConfigurationService(file);
            UFilterDefinition definition = new UFilterDefinition();
            Control overview = definition.ItemNodes[0].ItemManager.GenerateOverviewUserControl();
            Form window = new Form();
            window.Controls.Add(overview);
            // The form must be shown for the later Visible check to report true, since
            // Control.Visible is false while any parent is hidden.
            window.Show();

            // Checked before Init, so the control still reflects the handler's initial Pending
            // state.
            Assert.Equal("Licence validation is in progress.", overview.Controls["licenceStatus"].Text);
            Assert.Equal(Color.Gray, overview.Controls["licenceStatus"].ForeColor);
            Assert.False(overview.Controls["affectedCameras"].Visible);
            Assert.False(overview.Controls["ruleTree"].Visible);

            bool changed = false;
            // Subscribed before Init so the Changed event cannot be missed; the flag is set on the
            // worker thread.
            UFilterLicenceHandler.Instance.Changed += (sender, args) => changed = true;
            definition.Init();
            Stopwatch waited = Stopwatch.StartNew();
            // Application.DoEvents processes the UI thread's pending messages on each pass, so the
            // polling loop does not block them; it gives up after 20 seconds.
            while (!changed && waited.Elapsed < TimeSpan.FromSeconds(20))
                Application.DoEvents();

            Assert.True(changed);
            // The licence manager returns null, so the empty licence gives Expired, a maximum of
            // 0, 0 available and 3 - 0 = 3 cameras without licence.
            Assert.Equal("EXPIRED", overview.Controls["licenceStatus"].Text);
            Assert.Equal(Color.Red, overview.Controls["licenceStatus"].ForeColor);
            Assert.True(overview.Controls["affectedCameras"].Visible);
            Assert.Equal("3", overview.Controls["affectedCameras"].Text);
            Assert.Equal("0", overview.Controls["maxCameras"].Text);
            Assert.Equal("0", overview.Controls["availableCameras"].Text);
            Assert.Equal("3", overview.Controls["withoutLicence"].Text);
            Assert.Equal(Color.Green, overview.Controls["withoutLicence"].ForeColor);
            Assert.Equal(Color.Red, overview.Controls["expiration"].ForeColor);
            TreeView ruleTree = (TreeView)overview.Controls["ruleTree"];
            // Rule nodes follow configuration order, and their children carry the cameras' display
            // names.
            Assert.Equal(new[] { "A: One, Two", "B: Two, Three" }, ruleTree.Nodes.Cast<TreeNode>()
                .Select(rule => rule.Text + ": " + string.Join(", ", rule.Nodes.Cast<TreeNode>().Select(camera => camera.Text))));
            // Nodes are keyed by item path: rule nodes by rule path, camera nodes by camera path.
            Assert.Equal("Camera[3]", ruleTree.Nodes["Rule[B]"].Nodes[1].Name);
            window.Close();
        }
    }
}
