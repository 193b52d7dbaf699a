// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
namespace AutoMate.Plugins.UI.WPF.Controls
{
    /// <summary>
    /// A control that shows a failed validation on itself.
    /// </summary>
    public interface IValidatingControl
    {
        void FailValidation(string message);
    }
}
