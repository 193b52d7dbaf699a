/*
 * Edits a send-trap activity. When an activity loads, its SendTrapBinder becomes the DataContext
 * and its stored passwords are copied into the password boxes. Before saving, the password box
 * contents are copied back into the binder, but only for the security settings in use, and then
 * Save is called. Validation checks the fields in a fixed order and stops at the first failure;
 * which fields are required depends on the generic type, the custom timestamp, the SNMP version
 * and the security choices.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.SNMP.Activities.SNMP;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Resources.Plugins.SNMP;
namespace AutoMate.Plugins.SNMP.UI.Activities.SNMP
{
    [ActivityPresentationAttribute(Presents = typeof(SendTrapActivity), AutowireBinder = true)]
    public partial class SendTrapEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Used only to look up OID descriptions as the variable name changes; one instance serves
        /// the editor's whole lifetime.
        /// </summary>
        SNMPAgent tempAgent = new SNMPAgent();
        public SendTrapEditor()
        {
            this.InitializeComponent();

            this.ActivityChanged += Editor_ActivityChanged;
            this.ActivityChanging += Editor_ActivityChanging;
            this.ActivityValidating += Editor_ActivityValidating;

            CurrentVariableName.Content = R.OIDDescription;
        }

        private SendTrapBinder Binder
        {
            // The as cast yields null when the DataContext is not a SendTrapBinder, and the
            // handlers below use the result without a null check.
            get { return this.DataContext as SendTrapBinder; }
            set { this.DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {


            // Starts as invalid so that every early return below rejects the activity; only
            // reaching the end marks it valid.
            args.IsValid = false;

            if (!Validate(txtIP, !string.IsNullOrEmpty(txtIP.Text),
                R.ErrorIPEmpty))
                return;

            if (!Validate(txtCommunity, !string.IsNullOrEmpty(txtCommunity.Text),
                R.ErrorCommunityEmpty))
                return;

            if (!Validate(txtVarName, !string.IsNullOrEmpty(txtVarName.Text),
                R.ErrorEnterpriseEmpty))
                return;
            // A specific trap number is required only for the EnterpriseSpecific generic type.
            if (Binder.GenericType == AutoMate.Plugins.SNMP.Actions.GenericType.EnterpriseSpecific)
            {
                if (!Validate(txtTrapSpecificNo, !string.IsNullOrEmpty(txtTrapSpecificNo.Text),
                    R.ErrorTrapEmpty))
                    return;
            }


            if (Binder.CutomTimeStamp)
            {
                if (!Validate(txtTimeout, !string.IsNullOrEmpty(txtTimeout.Text),
                    R.ErrorTimeoutspecificEmpty))
                    return;
            }
            if (!Validate(txtRemortPort, !string.IsNullOrEmpty(txtRemortPort.Text),
                    R.ErrorRemortPortEmpty))
                return;

            if (Binder.VersionType == VersionType.Version3)
            {
                if (!Validate(txtEngineID, !string.IsNullOrEmpty(txtEngineID.Text),
                    R.ErrorEngineIDEmpty))
                    return;

                // Authentication fields are checked only when a protocol is chosen, and the
                // privacy password only within that branch, so a privacy setting without
                // authentication is not checked here.
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    if (!Validate(txtAuthUser, !string.IsNullOrEmpty(txtAuthUser.Text),
                        R.ErrorAuthUserEmpty))
                        return;

                    // Unlike the other checks, this one uses IsNullOrWhiteSpace, so a password of
                    // only spaces is rejected.
                    if (!Validate(txtPassword, !string.IsNullOrWhiteSpace(txtPassword.Password),
                        R.ErrorAuthPassEmpty))
                        return;

                    if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                    {
                        if (!Validate(txtPrivacyPass, !string.IsNullOrEmpty(txtPrivacyPass.Password),
                            R.ErrorPrivacyPassEmpty))
                            return;
                    }
                }
            }

            // The editor's own validation runs last, after every field check has passed.
            if(!oeEditor.Validate(this))
                return;
            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // PasswordBox.Password cannot be data-bound in WPF, so it is copied by hand; for
            // settings not in use, the binder keeps its previous value.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    Binder.AuthPassword = this.txtPassword.Password;
                }
                if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                {
                    Binder.PrivacyPassword = this.txtPrivacyPass.Password;
                }

            }

            Binder.Save(args.Parameters, this);
        }
        
        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is assigned first because the password lines below read from the newly
            // loaded activity.
            Binder = args.Binder as SendTrapBinder;

            txtPassword.Password = Binder.AuthPassword;
            txtPrivacyPass.Password = Binder.PrivacyPassword;

            expGeneral.IsExpanded = true;
        }

        public void VarNameTextChanged(object obj, EventArgs eventargs)
        {
            try
            {
                // Any exception from the lookup, such as one caused by partly typed text, falls
                // back to the default label.
                CurrentVariableName.Content = tempAgent.GetStringDescription(txtVarName.Text);
            }
            catch (Exception)
            {
                CurrentVariableName.Content = R.OIDDescription;
            }
        }
    }
}
