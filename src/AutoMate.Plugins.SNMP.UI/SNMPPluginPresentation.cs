using System;
using System.Runtime.InteropServices;

using AutoMate.Plugins.Common.UI;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.SNMP;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.SNMP.UI
{
    /// <summary>
    /// Plugin presentation
    /// </summary>
    [Guid("7807DD79-0BC1-42C1-A6D9-1F0A0F04E720"),
     ClassInterface(ClassInterfaceType.AutoDual),
     PluginAttribute(DefinedBy = typeof(SNMPPlugin)),
     PluginPresentationAttribute(Ui = typeof(WpfUi))]
    public class SNMPPluginPresentation : AmPresentation
    {
    }
}
