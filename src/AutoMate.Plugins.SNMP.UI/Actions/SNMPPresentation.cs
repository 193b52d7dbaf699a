using System;
using System.Drawing;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.SNMP;

namespace AutoMate.Plugins.SNMP.UI.Actions
{
    /// <summary>
    /// Action UI Presentation
    /// </summary>
    [ActionPresentation(Presents = typeof(SNMPAction))]
    public class SNMPPresentation : ActionPresentation
    {
        /// <summary>
        /// Icon for this action
        /// </summary>
        public override Icon ActionIcon16 { get { return IconHelper.GetSize16(R.ActionSNMP); } }
        /// <summary>
        /// Icon for this action
        /// </summary>
        public override Icon ActionIcon32 { get { return IconHelper.GetSize32(R.ActionSNMP); } }
        /// <summary>
        /// Icon for this action
        /// </summary>
        public override Icon ActionIcon48 { get { return IconHelper.GetSize48(R.ActionSNMP); } }
        /// <summary>
        /// Icon for this action
        /// </summary>
        public override Icon ActionIcon64 { get { return IconHelper.GetSize64(R.ActionSNMP); } }
    }
}
