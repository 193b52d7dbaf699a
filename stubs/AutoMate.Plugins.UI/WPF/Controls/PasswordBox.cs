// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
using System.Windows.Controls;

namespace AutoMate.Plugins.UI.WPF.Controls
{
    /// <summary>
    /// A password field.
    /// </summary>
    public class PasswordBox : UserControl, IValidatingControl
    {
        readonly System.Windows.Controls.PasswordBox box = new System.Windows.Controls.PasswordBox();

        public PasswordBox()
        {
            Content = box;
            LostFocus += (sender, e) => ActivityPropertyPane.ClearError(this);
        }

        public string Password
        {
            get { return box.Password; }
            set { box.Password = value; }
        }

        public void FailValidation(string message)
        {
            ActivityPropertyPane.ShowError(this, message);
            box.Focus();
        }
    }
}
