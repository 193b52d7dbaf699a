/*
 * Serves as the WPF property pane for a Walk activity and follows the same cycle as the GetBulk
 * pane. A WalkBinder becomes the DataContext when the activity changes, the required fields are
 * checked in order with the first empty one stopping validation, and the applicable passwords are
 * copied into the binder before saving. A label also shows a description of the OID typed in
 * txtVarName, looked up through an SNMPAgent, and falls back to the default R.OIDDescription text
 * whenever that lookup throws.
 */
using System;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Plugins.SNMP.Activities.SNMP;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.SNMP;

namespace AutoMate.Plugins.SNMP.UI.Activities.SNMP
{
    [ActivityPresentation(Presents = typeof(WalkActivity), AutowireBinder = true)]
    public partial class WalkEditor : ActivityPropertyPane
    {
        #region Constructor

        public WalkEditor()
        {
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
            // Shows the default description until text in txtVarName produces a lookup result.
            this.CurrentVariableName.Content = R.OIDDescription;
        }

        #endregion

        #region Members

        WalkBinder Binder
        {
            get { return this.DataContext as WalkBinder; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Event Methods

        void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return rejects the activity; only a full pass sets it
            // true.
            args.IsValid = false;

            if (!Validate(txtIP, !string.IsNullOrEmpty(txtIP.Text), R.ErrorIPEmpty)) return;
            if (!Validate(txtVarName, !string.IsNullOrEmpty(txtVarName.Text), R.ErrorVarNameEmpty)) return;
            if (!Validate(txtCommunity, !string.IsNullOrEmpty(txtCommunity.Text), R.ErrorCommunityEmpty)) return;
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorDatasetEmpty)) return;
            if (!Validate(txtTimeout, !string.IsNullOrEmpty(txtTimeout.Text), R.ErrorTimeoutEmpty)) return;
            if (!Validate(txtBroadCastDelay, !string.IsNullOrEmpty(txtBroadCastDelay.Text), R.ErrorBroadCastDelayEmpty)) return;
            if (!Validate(txtRemortPort, !string.IsNullOrEmpty(txtRemortPort.Text), R.ErrorRemortPortEmpty)) return;

            // Credential fields are required only for version 3 with authentication, and the
            // privacy password additionally needs a privacy algorithm other than None.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    if (!Validate(txtAuthUser, !string.IsNullOrEmpty(txtAuthUser.Text), R.ErrorAuthUserEmpty)) return;
                    if (!Validate(txtPassword, !string.IsNullOrWhiteSpace(txtPassword.Password), R.ErrorAuthPassEmpty)) return;
                    if (!Validate(txtDiscoveryTimeout, !string.IsNullOrEmpty(txtDiscoveryTimeout.Text), R.ErrorDiscoveryTimeoutEmpty)) return;

                    if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                    {
                        if (!Validate(txtPrivacyPass, !string.IsNullOrEmpty(txtPrivacyPass.Password), R.ErrorPrivacyPassEmpty)) return;
                    }
                }
            }

            args.IsValid = true;
        }

        void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            //only store the passwords that apply to the chosen authentication/privacy options.
            if (Binder.VersionType == VersionType.Version3)
            {
                // Only the passwords for enabled options are copied, so a disabled option keeps
                // the binder's earlier value rather than the box contents.
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    Binder.AuthPassword = txtPassword.Password;
                }
                if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                {
                    Binder.PrivacyPassword = txtPrivacyPass.Password;
                }
            }
            // Saves after the password copies so they are part of the stored parameters.
            Binder.Save(args.Parameters, this);
        }

        void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as WalkBinder;
            // Password boxes are filled by hand because PasswordBox.Password cannot be data-bound.
            txtPassword.Password = Binder.AuthPassword;
            txtPrivacyPass.Password = Binder.PrivacyPassword;
            expGeneral.IsExpanded = true;
        }

        #endregion

        /// <summary>
        /// One agent instance lives with the pane and is reused for every description lookup.
        /// </summary>
        private SNMPAgent tempAgent = new SNMPAgent();

        public void VarNameTextChanged(object obj, EventArgs eventargs)
        {
            try
            {
                // Any exception from the lookup is swallowed and the label reverts to the default
                // text, so input that cannot be described never raises an error in the pane.
                this.CurrentVariableName.Content = tempAgent.GetStringDescription(txtVarName.Text);
            }
            catch (Exception)
            {
                this.CurrentVariableName.Content = R.OIDDescription;
            }
        }

    }
}
