// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
namespace AutoMate.Plugins.UI.WPF
{
    /// <summary>
    /// Names WPF as the user interface of a plug-in.
    /// </summary>
    public class WpfUi
    {
    }
}
