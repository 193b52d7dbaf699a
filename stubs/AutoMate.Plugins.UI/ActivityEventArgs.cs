// Stands in for AutoMate's plug-in SDK, which is AutoMate's own and isn't had here: the members the plug-in calls, no more.
using System;
using System.Collections.Generic;

namespace AutoMate.Plugins.UI
{
    /// <summary>
    /// The host hands the pane the binder of the activity it edits.
    /// </summary>
    public class ActivityChangedEventArgs : EventArgs
    {
        public object Binder { get; set; }
    }

    /// <summary>
    /// The host asks the pane to save its activity into these parameters (name to value).
    /// </summary>
    public class ActivityChangingEventArgs : EventArgs
    {
        public IDictionary<string, object> Parameters { get; set; }
    }

    /// <summary>
    /// The host asks the pane whether what it holds is valid.
    /// </summary>
    public class ActivityValidateEventArgs : EventArgs
    {
        public bool IsValid { get; set; }
    }
}
