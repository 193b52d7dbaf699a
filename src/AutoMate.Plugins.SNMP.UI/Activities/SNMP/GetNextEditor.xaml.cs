/*
 * Edits the settings of a GetNext SNMP activity in a WPF property pane whose DataContext is a
 * GetNextBinder. When the host raises ActivityChanged, the binder becomes the DataContext and the
 * two password boxes are filled from it by hand. ActivityValidating then checks the required
 * fields in a fixed order and stops at the first check that fails. ActivityChanging copies the
 * passwords back into the binder and saves it. VarNameTextChanged shows a description of the typed
 * variable name, or a default label when the lookup throws.
 */
using System;
using System.Windows;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.SNMP;

namespace AutoMate.Plugins.SNMP.UI.Activities.SNMP
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.SNMP.Activities.SNMP.GetNextActivity),
        AutowireBinder = true)]
    public partial class GetNextEditor : ActivityPropertyPane
    {
        public GetNextEditor()
        {
            // Must run first, because the named controls used below are created inside
            // InitializeComponent.
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
            CurrentVariableName.Content = R.OIDDescription;
        }

        /// <summary>
        /// A single agent instance, used here only to look up descriptions for the variable-name
        /// label.
        /// </summary>
        readonly SNMPAgent tempAgent = new SNMPAgent ();

        /// <summary>
        /// Set the binder in the editor for in the wpf editor
        /// </summary>
        private GetNextBinder Binder
        {
            // The as-cast yields null when DataContext holds anything else, so the handlers below
            // depend on ActivityChanged having set a GetNextBinder.
            get { return DataContext as GetNextBinder; }
            set { DataContext = value; }
        }
        /// <summary>
        /// Validates all of the data for the editor
        /// </summary>
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starting from false means every early return below reports the activity as invalid.
            args.IsValid = false;

            //General Settings are not optional
            if (!Validate(txtIP, !string.IsNullOrEmpty(txtIP.Text), R.ErrorIPEmpty))
            {
                return;
            }
            if (!Validate(txtVarName, !string.IsNullOrEmpty(txtVarName.Text), R.ErrorVarNameEmpty))
            {
                return;
            }

            if (!Validate(txtCommunity, !string.IsNullOrEmpty(txtCommunity.Text), R.ErrorCommunityEmpty))
            {
                return;
            }
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorDatasetEmpty))
            {
                return;
            }

            //Advanced Settings minus SNMPv3 are not optional
             if (!Validate(txtTimeout, !string.IsNullOrEmpty(txtTimeout.Text), R.ErrorTimeoutEmpty))
            {
                return;
            }
            if (!Validate(txtBroadCastDelay, !string.IsNullOrEmpty(txtBroadCastDelay.Text), R.ErrorBroadCastDelayEmpty))
            {
                return;
            }
            if (!Validate(txtRemortPort, !string.IsNullOrEmpty(txtRemortPort.Text), R.ErrorRemortPortEmpty))
            {
                return;
            }
            //When SNMPv3 authentication is used its settings must be filled in
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    if (!Validate(txtAuthUser, !string.IsNullOrEmpty(txtAuthUser.Text), R.ErrorAuthUserEmpty))
                    {
                        return;
                    }
                    // Uses IsNullOrWhiteSpace, so a password of only spaces fails, while the
                    // privacy password below uses IsNullOrEmpty and accepts spaces.
                    if (!Validate(txtPassword, !string.IsNullOrWhiteSpace(txtPassword.Password), R.ErrorAuthPassEmpty))
                    {
                        return;
                    }
                    if (!Validate(txtDiscoveryTimeout, !string.IsNullOrEmpty(txtDiscoveryTimeout.Text), R.ErrorDiscoveryTimeoutEmpty))
                    {
                        return;
                    }
                    if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                    {
                        if (!Validate(txtPrivacyPass, !string.IsNullOrEmpty(txtPrivacyPass.Password), R.ErrorPrivacyPassEmpty))
                        {
                            return;
                        }
                    }
                }
            }
            // Reached only when every check that applies to the chosen version and protocols has
            // passed.
            args.IsValid = true;
        }
        ///<summary>
        ///Sets the Binder with the passwords in the event handler
        ///</summary>
        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // PasswordBox.Password cannot be data-bound in WPF, so the passwords are copied into
            // the binder here before it is saved.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    Binder.AuthPassword = txtPassword.Password;
                }
                // Not nested under the authentication check, so a privacy password is copied for
                // version 3 even when authentication is None.
                if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                {
                    Binder.PrivacyPassword = txtPrivacyPass.Password;
                }
            }
            // Runs for every version, after the password copy, so the saved parameters include the
            // current password box contents.
            Binder.Save(args.Parameters, this);
        }
        ///<summary>
        ///Sets the necessary controls from the Binder to the EDITOR and expands the general fields
        ///</summary>
        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Assigning the binder to DataContext fills the bound fields, while the password
            // boxes, which are not bound, are set by hand next.
            Binder = args.Binder as GetNextBinder;
            txtPassword.Password = Binder.AuthPassword;
            txtPrivacyPass.Password = Binder.PrivacyPassword;
            expGeneral.IsExpanded = true;
        }
        public void VarNameTextChanged(object obj, EventArgs eventargs)
        {
            try
            {
            // Called on every text change; any exception from the lookup resets the label to the
            // default text.
            CurrentVariableName.Content = tempAgent.GetStringDescription (txtVarName.Text);
            }
            catch (Exception)
            {
                CurrentVariableName.Content = R.OIDDescription;
            }
        }
        

    }
        
    }
