/*
 * Shows licence details from the UFilterLicenceHandler singleton: the status, camera counts, the
 * expiry date and a tree of rules with their cameras. The control refreshes once on load and again
 * each time the handler raises Changed. It subscribes in OnLoad and unsubscribes when its window
 * handle is destroyed. Each refresh runs on the UI thread through Invoke, and only while the
 * handle exists and the control is not disposed. Otherwise it only writes a log entry.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.ConfigurationApi.ClientService;

namespace UFilter.Admin
{
    public partial class UFilterLicenceControl : ItemNodeUserControl
    {
        #region Private fields

        /// <summary>
        /// The eleven controls that are hidden together while validation is pending.
        /// </summary>
        private Collection<Control> _licenceInfoControls;

        #endregion Private fields

        #region Constructor

        public UFilterLicenceControl()
        {
            InitializeComponent();

            // licenceStatusLabel and licenceStatus are left out so the pending message stays
            // visible while everything else is hidden.
            _licenceInfoControls = new Collection<Control>
            {
                affectedCamerasLabel,
                affectedCameras,
                maxCameraLabel,
                maxCameras,
                availableCamerasLabel,
                availableCameras,
                withoutLicenceLabel,
                withoutLicence,
                expiration,
                expirationLabel,
                ruleTree
            };
        }

        #endregion Constructor

        #region Event handlers

        /// <summary>
        /// Update control view
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            UpdateLicenceData();
            // Removed again in OnHandleDestroyed. Without that, the singleton's event would keep
            // this control alive, and every later Changed would reach the logging branch.
            UFilterLicenceHandler.Instance.Changed += OnUpdateLicenceData;
        }

        private void OnUpdateLicenceData(object sender, EventArgs args)
        {
            UpdateLicenceData();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            UFilterLicenceHandler.Instance.Changed -= OnUpdateLicenceData;
        }

        #endregion Event handlers

        #region Private methods

        private void UpdateLicenceData()
        {
            if (IsHandleCreated && !IsDisposed)
            {
                // Changed may be raised off the UI thread. Invoke runs the update on the control's
                // thread and blocks the caller until it finishes.
                Invoke(new Action(() =>
                {
                    UFilterLicenceHandler licenceHandler = UFilterLicenceHandler.Instance;

                    LicenceStatus status = licenceHandler.LicenceStatus;
                    int counter = licenceHandler.CurrentLicenceState.Counter;
                    int maxCameraCount = licenceHandler.MaxCameraCount;
                    // Both values are clamped at zero. With a maximum of 10 and 13 cameras,
                    // available is 0 and unlicensed is 3. With 7 cameras, available is 3 and
                    // unlicensed is 0.
                    int available = Math.Max(0, maxCameraCount - counter);
                    int unlicensed = Math.Max(0, counter - maxCameraCount);
                    ReadOnlyCollection<RuleInfo> rules = licenceHandler.RulesWithCameras;

                    bool isPending = status == LicenceStatus.Pending;

                    // Any status other than Pending is shown as its enum name in upper case.
                    licenceStatus.Text = isPending ? "Licence validation is in progress." : status.ToString().ToUpper();
                    // The status line turns red for either Expired or Overuse.
                    licenceStatus.ForeColor = GetValidityColor(status, LicenceStatus.Expired, LicenceStatus.Overuse);

                    foreach (Control targetControl in _licenceInfoControls)
                    {
                        targetControl.Visible = !isPending;
                    }

                    // Returning here leaves the previous values in the hidden controls, ready to
                    // show again once the status stops being Pending.
                    if (isPending)
                    {
                        return;
                    }

                    affectedCameras.Text = counter.ToString();
                    maxCameras.Text = maxCameraCount.ToString();
                    availableCameras.Text = available.ToString();

                    withoutLicence.Text = unlicensed.ToString();
                    // This count turns red only for Overuse, and the date below only for Expired.
                    withoutLicence.ForeColor = GetValidityColor(status, LicenceStatus.Overuse);

                    expiration.Text = licenceHandler.CurrentLicenceState.Expire.ToShortDateString();
                    expiration.ForeColor = GetValidityColor(status, LicenceStatus.Expired);

                    // The tree is rebuilt from scratch each refresh. Rule nodes are keyed by rule
                    // Id and camera nodes by camera Path.
                    ruleTree.Nodes.Clear();
                    foreach (RuleInfo rule in rules)
                    {
                        TreeNode ruleNode = ruleTree.Nodes.Add(rule.Id, rule.DisplayName);
                        foreach (ConfigurationItem camera in rule.Cameras)
                        {
                            ruleNode.Nodes.Add(camera.Path, camera.DisplayName);
                        }
                    }
                }));
            }
            else
            {
                EnvironmentManager.Instance.Log(false, "UFilterLicenceControl",
                    string.Format("UpdateLicenceData() IsHandleCreated: {0}, InvokeRequired {1}, IsDisposed {2}",
                        IsHandleCreated, InvokeRequired, IsDisposed));
            }
        }

        /// <summary>
        /// Pending always gives gray. Otherwise the result is red if status is one of badStatuses
        /// and green if not. For example, Overuse checked against only Expired gives green.
        /// </summary>
        private static Color GetValidityColor(LicenceStatus status, params LicenceStatus[] badStatuses)
        {
            if (status == LicenceStatus.Pending)
                return Color.Gray;

            return Array.IndexOf(badStatuses, status) == -1 ? Color.Green : Color.Red;
        }

        #endregion Private methods
    }
}
