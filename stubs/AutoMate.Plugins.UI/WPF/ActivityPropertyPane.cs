// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.UI.WPF
{
    /// <summary>
    /// Base of an activity's property pane: the host hands it its binder, asks it to validate, and has it save.
    /// </summary>
    public class ActivityPropertyPane : UserControl
    {
        /// <summary>
        /// The style of a control that failed validation; every pane holds it as the resource "HasError".
        /// </summary>
        internal static readonly Style HasError = new Style(typeof(Control))
        {
            Setters =
            {
                new Setter(BorderBrushProperty, Brushes.Red),
                new Setter(BorderThicknessProperty, new Thickness(1))
            }
        };

        public ActivityPropertyPane()
        {
            Resources.Add("HasError", HasError);
        }

        public event EventHandler<ActivityChangedEventArgs> ActivityChanged;
        public event EventHandler<ActivityChangingEventArgs> ActivityChanging;
        public event EventHandler<ActivityValidateEventArgs> ActivityValidating;

        /// <summary>
        /// The host hands the pane the binder of the activity it edits.
        /// </summary>
        public void OnActivityChanged(object binder)
        {
            if (ActivityChanged != null) ActivityChanged(this, new ActivityChangedEventArgs { Binder = binder });
        }

        /// <summary>
        /// The host asks whether what the pane holds is valid.
        /// </summary>
        public bool OnActivityValidating()
        {
            var args = new ActivityValidateEventArgs { IsValid = true };
            if (ActivityValidating != null) ActivityValidating(this, args);
            return args.IsValid;
        }

        /// <summary>
        /// The host has the pane save its activity into the parameters.
        /// </summary>
        public void OnActivityChanging(IDictionary<string, object> parameters)
        {
            if (ActivityChanging != null) ActivityChanging(this, new ActivityChangingEventArgs { Parameters = parameters });
        }

        /// <summary>
        /// Shows the error on the control when validation did not pass, and returns whether it passed.
        /// </summary>
        public bool Validate(IValidatingControl control, bool validationPassed, string errorMessage)
        {
            if (validationPassed) return true;

            var elem = control as UserControl;
            if (elem == null) return false;

            elem.BringIntoView();
            elem.UpdateLayout();
            control.FailValidation(errorMessage);
            return false;
        }

        /// <summary>
        /// Opens AutoMate's expression builder for the sender; the builder is AutoMate's and is not rebuilt here.
        /// </summary>
        public void LaunchExpressionBuilder(object sender)
        {
        }

        /// <summary>
        /// Shows a failed validation on the control: the HasError style and the message as its ToolTip.
        /// </summary>
        internal static void ShowError(Control control, string message)
        {
            control.Style = HasError;
            ToolTip toolTip = control.ToolTip as ToolTip ?? new ToolTip();
            control.ToolTip = toolTip;
            toolTip.Content = message;
            toolTip.PlacementTarget = control;
            toolTip.Placement = PlacementMode.Bottom;
            toolTip.Visibility = Visibility.Visible;
            toolTip.IsOpen = true;
        }

        /// <summary>
        /// Takes a failed validation off the control.
        /// </summary>
        internal static void ClearError(Control control)
        {
            ToolTip toolTip = control.ToolTip as ToolTip;
            if (toolTip != null) toolTip.IsOpen = false;
            control.Style = null;
        }
    }
}
