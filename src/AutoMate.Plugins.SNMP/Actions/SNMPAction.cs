namespace AutoMate.Plugins.SNMP.Actions
{
    /// <summary>
    /// The SNMP action, whose activities the panes edit.
    /// </summary>
    public class SNMPAction
    {
    }
}
