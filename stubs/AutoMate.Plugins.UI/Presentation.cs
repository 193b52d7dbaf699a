// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
using System;
using System.Drawing;

namespace AutoMate.Plugins.UI
{
    /// <summary>
    /// Marks a property pane as the one that edits the activity it presents.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        /// <summary>
        /// The activity that the pane edits.
        /// </summary>
        public Type Presents { get; set; }

        /// <summary>
        /// When set, the host creates the activity's binder and hands it to the pane.
        /// </summary>
        public bool AutowireBinder { get; set; }
    }

    /// <summary>
    /// Marks the presentation of an action.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActionPresentationAttribute : Attribute
    {
        /// <summary>
        /// The action that is presented.
        /// </summary>
        public Type Presents { get; set; }
    }

    /// <summary>
    /// How the host shows an action: its icon at each size.
    /// </summary>
    public abstract class ActionPresentation
    {
        public abstract Icon ActionIcon16 { get; }
        public abstract Icon ActionIcon32 { get; }
        public abstract Icon ActionIcon48 { get; }
        public abstract Icon ActionIcon64 { get; }
    }

    /// <summary>
    /// Gives an icon at one of the sizes the host shows.
    /// </summary>
    public static class IconHelper
    {
        public static Icon GetSize16(Icon icon)
        {
            return new Icon(icon, 16, 16);
        }

        public static Icon GetSize32(Icon icon)
        {
            return new Icon(icon, 32, 32);
        }

        public static Icon GetSize48(Icon icon)
        {
            return new Icon(icon, 48, 48);
        }

        public static Icon GetSize64(Icon icon)
        {
            return new Icon(icon, 64, 64);
        }
    }
}
