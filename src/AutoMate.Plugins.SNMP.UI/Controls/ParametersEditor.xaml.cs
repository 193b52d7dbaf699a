/*
 * Modal window that edits one ParametersBinder held as its DataContext. OK checks the variable
 * name and then the value text box, and closes with DialogResult true only if neither is blank.
 * Cancel closes without setting DialogResult, so ShowDialog returns false. The opener sets Owner,
 * Editor, Binder and Param before calling ShowDialog, and Editor is later used to launch the
 * expression builder.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.SNMP.Activities.SNMP;
using AutoMate.Plugins.SNMP.Binders;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.SNMP;

namespace AutoMate.Plugins.SNMP.UI.Controls
{
    /// <summary>
    /// Interaction logic for ParametersEditor.xaml
    /// </summary>
    public partial class ParametersEditor : Window
    {
        public ParametersEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Get or set the object being edited.
        /// </summary>
        public ParametersBinder Param
        {
            // Setting Param replaces the DataContext, so the XAML bindings read and write this
            // object. The opener passes either a clone or a fresh instance.
            get { return (ParametersBinder)DataContext; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Get or set the object Editor.
        /// </summary>
        public ActivityPropertyPane Editor { get; set; }

        /// <summary>
        /// Get or set the object containing this object editor window
        /// </summary>
        public ActionPresentation Action { get; set; }
        
        /// <summary>
        /// Get or set the parent object binder 
        /// </summary>
        public IMultiObjectBinder Binder { get; set; }
        

        /// <summary>
        /// Validation methods
        /// </summary>
        private bool Validate(IValidatingControl control, bool validationPassed, string errorMessage)
        {
            if (validationPassed) return true;

            var elem = control as UserControl;
            // A control that is not a UserControl returns false without any message being shown.
            if (elem == null) return false;

            elem.BringIntoView();
            // Scrolls the control into view and forces a layout pass, so its position is current
            // before the failure message is shown on it.
            elem.UpdateLayout();
            control.FailValidation(errorMessage);
            return false;
        }

        public bool Validate()
        {
            // The checks run in order and stop at the first failure, so only one message appears.
            // With both fields blank, only the name error is reported.
            bool success = Validate(txtVariableName,
                !string.IsNullOrWhiteSpace(txtVariableName.Text),
                R.ErrorVarNameEmpty);

            if (!success)
            {
                return false;
            }
            
            success = Validate(txtVarValue,
                !string.IsNullOrWhiteSpace(txtVarValue.Text),
                R.ErrorVarValueEmpty);

            if (!success)
            {
                return false;
            }
            
            return true;
        }

        public void OK_Click(object sender, RoutedEventArgs e)
        {
            if (Validate())
            {
                // Setting DialogResult is what makes the caller's ShowDialog return true.
                DialogResult = true;
                Close();
            }
        }
        public void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult stays unset, so ShowDialog returns false and the caller drops the
            // edited copy.
            Close();
        }

        private void TextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            // Hands the clicked text box to the property pane's expression builder. Editor is the
            // pane supplied by the opener.
            Editor.LaunchExpressionBuilder(sender);
        }
    }
}
