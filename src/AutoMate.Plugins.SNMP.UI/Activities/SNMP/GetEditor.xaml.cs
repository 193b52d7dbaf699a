/*
 * Edits an SNMP get activity through a GetBinder kept as the pane's DataContext. The constructor
 * hooks three editor events. ActivityChanged loads the binder and fills the two password fields by
 * hand. ActivityValidating checks the fields in a fixed order. ActivityChanging copies the
 * passwords back into the binder and then saves. Typing a variable name updates a label with that
 * OID's description.
 */
using System;
using System.Windows;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.SNMP;
using Label = System.Windows.Controls.Label;


namespace AutoMate.Plugins.SNMP.UI.Activities.SNMP
{
    /// <summary>
    /// Main activity editor
    /// </summary>
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.SNMP.Activities.SNMP.GetActivity), AutowireBinder = true)]
    public partial class GetEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Only used to look up OID descriptions while the variable name is being typed.
        /// </summary>
        private SNMPAgent tempAgent = new SNMPAgent();
        public GetEditor()
        {
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;

            // The label shows generic OID text until a variable name can be described.
            CurrentVariableName.Content = R.OIDDescription;
        }

        /// <summary>
        /// Get the object binder representing this action.
        /// </summary>
        private GetBinder Binder
        {
            // Returns null when DataContext is not a GetBinder; the handlers below use it without
            // a check, so they depend on ActivityChanged having set it.
            get { return DataContext as GetBinder; }
            set { DataContext = value; }
        }
        
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
			// Every early return below leaves this false; only reaching the end of the method
			// marks the activity valid.
			args.IsValid = false; // Assume the worst.

            bool validationPassed;
            
            // Checks run in field order and the method returns at the first failure, so later
            // fields are not checked until earlier ones pass.
            validationPassed = Validate(txtIP,
                !string.IsNullOrEmpty(txtIP.Text), 
                R.ErrorIPEmpty);

            if (!validationPassed) return; 

            validationPassed = Validate(txtVarName,
                !string.IsNullOrEmpty(txtVarName.Text), 
                R.ErrorVarNameEmpty);

            if (!validationPassed) return;

            validationPassed = Validate(txtCommunity,
                !string.IsNullOrEmpty(txtCommunity.Text), 
                R.ErrorCommunityEmpty);

            if (!validationPassed) return;

            validationPassed = Validate(txtDataset,
                !string.IsNullOrEmpty(txtDataset.Text), 
                R.ErrorDatasetEmpty);

            if (!validationPassed) return;

            validationPassed = Validate(txtTimeout,
                !string.IsNullOrEmpty(txtTimeout.Text), 
                R.ErrorTimeoutEmpty);

            if (!validationPassed) return;

            validationPassed = Validate(txtBroadCastDelay,
                !string.IsNullOrEmpty(txtBroadCastDelay.Text), 
                R.ErrorBroadCastDelayEmpty);

            if (!validationPassed) return;
            validationPassed = Validate(txtRemortPort,
                !string.IsNullOrEmpty(txtRemortPort.Text), 
                R.ErrorRemortPortEmpty);

            if (!validationPassed) return;

            // Version 3 credentials are checked only for version 3. The user, password and
            // discovery timeout are required only when an authentication protocol is set. The
            // password is rejected when it is only whitespace, while the other fields are rejected
            // only when empty.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    validationPassed = Validate(txtAuthUser,
                        !string.IsNullOrEmpty(txtAuthUser.Text), 
                        R.ErrorAuthUserEmpty);

                    if (!validationPassed) return;

                    validationPassed = Validate(txtPassword,
                        !string.IsNullOrWhiteSpace(txtPassword.Password), 
                        R.ErrorAuthPassEmpty);

                    if (!validationPassed) return;

                    validationPassed = Validate(txtDiscoveryTimeout,
                        !string.IsNullOrEmpty(txtDiscoveryTimeout.Text), 
                        R.ErrorDiscoveryTimeoutEmpty);

                    if (!validationPassed) return;
                    
                    // This check sits inside the authentication branch, so a privacy password is
                    // not required when authentication is None, even if a privacy algorithm is
                    // chosen.
                    if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                    {


                        validationPassed = Validate(txtPrivacyPass,
                            !string.IsNullOrEmpty(txtPrivacyPass.Password), 
                            R.ErrorPrivacyPassEmpty);

                        if (!validationPassed) return;

                    }
                }
            }

            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {

            // Passwords are copied before Save so the saved parameters include them. For other
            // versions the binder keeps whatever password values it already held.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    Binder.AuthPassword = txtPassword.Password;
                }
                // Unlike validation, this copy does not depend on the authentication protocol.
                if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                {
                    Binder.PrivacyPassword = txtPrivacyPass.Password;
                }
                
            }
                

                Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Must be assigned first because the next two lines read from the new binder.
            Binder = args.Binder as GetBinder;
            txtPassword.Password = Binder.AuthPassword;
            txtPrivacyPass.Password = Binder.PrivacyPassword;
			this.expGeneral.IsExpanded = true;
        }

        public void VarNameTextChanged(object obj, EventArgs eventargs)
        {
            try
            {
                // Any lookup failure, such as a half-typed OID, falls back to the default label
                // text.
                this.CurrentVariableName.Content = tempAgent.GetStringDescription(txtVarName.Text);
            }
            catch (Exception)
            {
                this.CurrentVariableName.Content = R.OIDDescription;
            }
        }
		
    }
}
