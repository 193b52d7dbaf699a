// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
using System;

namespace AutoMate.Plugins.Common.UI
{
    /// <summary>
    /// Base of a plug-in's presentation.
    /// </summary>
    public abstract class AmPresentation
    {
    }

    /// <summary>
    /// Names the plug-in that a presentation presents.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public Type DefinedBy { get; set; }
    }

    /// <summary>
    /// Names the user interface that a plug-in's presentation uses.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginPresentationAttribute : Attribute
    {
        public Type Ui { get; set; }
    }
}
