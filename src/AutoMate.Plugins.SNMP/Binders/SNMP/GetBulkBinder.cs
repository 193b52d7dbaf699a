using System.Collections.ObjectModel;
using AutoMate.Plugins.SNMP.Actions;

namespace AutoMate.Plugins.SNMP.Binders.SNMP
{
    /// <summary>
    /// The settings of a GetBulk: the range of objects to read, the variable names, and where the values go.
    /// </summary>
    public class GetBulkBinder : GenericBinder
    {
        readonly ObservableCollection<VariableListItem> listItems = new ObservableCollection<VariableListItem>();

        public string FirstVarName { get; set; }
        public string MaxVarName { get; set; }
        public string Dataset { get; set; }
        public string BroadCastDelay { get; set; }
        public TimeMeasure BroadcastMeasure { get; set; }
        public string DiscoveryTimeout { get; set; }
        public TimeMeasure DiscoveryMeasure { get; set; }

        public ObservableCollection<VariableListItem> ListItems
        {
            get { return listItems; }
        }
    }

    /// <summary>
    /// A row of GetBulk's variable list.
    /// </summary>
    public class VariableListItem
    {
        public string VariableNames { get; set; }
    }
}
