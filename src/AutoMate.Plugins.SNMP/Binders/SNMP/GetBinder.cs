using AutoMate.Plugins.SNMP.Actions;

namespace AutoMate.Plugins.SNMP.Binders.SNMP
{
    /// <summary>
    /// The settings of a Get: the object to read and where its value goes.
    /// </summary>
    public class GetBinder : GenericBinder
    {
        public string VarName { get; set; }
        public string Dataset { get; set; }
        public string BroadCastDelay { get; set; }
        public TimeMeasure BroadcastMeasure { get; set; }
        public string DiscoveryTimeout { get; set; }
        public TimeMeasure DiscoveryMeasure { get; set; }
    }

    /// <summary>
    /// The settings of a GetNext, which are those of a Get.
    /// </summary>
    public class GetNextBinder : GetBinder
    {
    }

    /// <summary>
    /// The settings of a Walk, which are those of a Get.
    /// </summary>
    public class WalkBinder : GetBinder
    {
    }
}
