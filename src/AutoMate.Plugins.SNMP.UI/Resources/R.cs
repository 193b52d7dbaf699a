/*
 * Holds the SNMP plug-in's user-facing texts as compile-time constants, plus its action icon,
 * which is loaded from a resource stream embedded in this assembly when the class is first used.
 */
using System.Drawing;

namespace AutoMate.Resources.Plugins.SNMP
{
    /// <summary>
    /// The plug-in's strings and icon.
    /// </summary>
    public static class R
    {
        /// <summary>
        /// The example has the dotted numeric form that SNMPAgent.GetStringDescription accepts;
        /// text with letters, spaces or a trailing dot makes it throw FormatException.
        /// </summary>
        public const string OIDDescription = "Enter a numeric object ID, such as 1.3.6.1.2.1.1.5.0, to see its name.";
        public const string ErrorIPEmpty = "Enter the host.";
        /// <summary>
        /// Matches the VarName setting shared by Get, GetNext, Walk and Set.
        /// </summary>
        public const string ErrorVarNameEmpty = "Enter the object ID.";
        public const string ErrorFirstVarNameEmpty = "Enter the first object ID.";
        public const string ErrorMaxVarNameEmpty = "Enter the max variable name.";
        /// <summary>
        /// For Send Trap the enterprise object ID is held in VarName, not in a setting of its own.
        /// </summary>
        public const string ErrorEnterpriseEmpty = "Enter the enterprise object ID.";
        public const string ErrorCommunityEmpty = "Enter the community.";
        public const string ErrorDatasetEmpty = "Enter the dataset.";
        public const string ErrorVarValueEmpty = "Enter the value.";
        public const string ErrorTimeoutEmpty = "Enter the timeout.";
        /// <summary>
        /// The custom time stamp is the CutomTimeStamp option of Send Trap.
        /// </summary>
        public const string ErrorTimeoutspecificEmpty = "Enter the custom time stamp.";
        public const string ErrorBroadCastDelayEmpty = "Enter the broadcast delay.";
        public const string ErrorRemortPortEmpty = "Enter the remote port.";
        public const string ErrorDiscoveryTimeoutEmpty = "Enter the discovery timeout.";
        public const string ErrorAuthUserEmpty = "Enter the user name.";
        public const string ErrorAuthPassEmpty = "Enter the password.";
        public const string ErrorPrivacyPassEmpty = "Enter the privacy password.";
        public const string ErrorEngineIDEmpty = "Enter the engine ID.";
        public const string ErrorTrapEmpty = "Enter the specific trap number.";
        /// <summary>
        /// This message covers a list with no rows; the next one covers rows whose name is blank.
        /// </summary>
        public const string ErrorMissingListItems = "Add at least one variable name.";
        public const string ErrorMissingListItemValue = "Enter each variable name.";

        /// <summary>
        /// The SNMP action's icon (a blank placeholder: the art is missing).
        /// </summary>
        public static readonly Icon ActionSNMP = new Icon(typeof(R).Assembly.GetManifestResourceStream(
            "AutoMate.Resources.Plugins.SNMP.ActionSNMP.ico"));
    }
}
