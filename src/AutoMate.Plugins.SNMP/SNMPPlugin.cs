namespace AutoMate.Plugins.SNMP
{
    /// <summary>
    /// The SNMP plug-in.
    /// </summary>
    public class SNMPPlugin
    {
    }
}
