// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AutoMate.Plugins.UI.WPF.Controls
{
    /// <summary>
    /// A text field with the button that opens the expression builder.
    /// </summary>
    public class TextBox : UserControl, IValidatingControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string),
            typeof(TextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));

        readonly System.Windows.Controls.TextBox box = new System.Windows.Controls.TextBox();

        public TextBox()
        {
            var button = new Button { Content = "...", Padding = new Thickness(4, 0, 4, 0) };
            button.Click += (sender, e) => { if (ButtonClick != null) ButtonClick(this, e); };
            DockPanel.SetDock(button, Dock.Right);
            box.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding("Text")
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            Content = new DockPanel { Children = { button, box } };
            LostFocus += (sender, e) => ActivityPropertyPane.ClearError(this);
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public event EventHandler TextChanged;

        /// <summary>
        /// Raised by the expression-builder button; the sender is this text box.
        /// </summary>
        public event RoutedEventHandler ButtonClick;

        public void FailValidation(string message)
        {
            ActivityPropertyPane.ShowError(this, message);
            box.Focus();
        }

        static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (TextBox)d;
            if (textBox.TextChanged != null) textBox.TextChanged(textBox, EventArgs.Empty);
        }
    }
}
