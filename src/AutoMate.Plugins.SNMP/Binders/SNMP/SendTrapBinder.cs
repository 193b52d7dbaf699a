using System.Collections.ObjectModel;
using AutoMate.Plugins.SNMP.Actions;

namespace AutoMate.Plugins.SNMP.Binders.SNMP
{
    /// <summary>
    /// The settings of a Send Trap: the enterprise (VarName), the trap, and the variables it carries.
    /// </summary>
    public class SendTrapBinder : GenericBinder, IMultiObjectBinder
    {
        readonly ObservableCollection<ParametersBinder> paramBinder = new ObservableCollection<ParametersBinder>();

        public string VarName { get; set; }
        public GenericType GenericType { get; set; }
        public string TrapSpecificNo { get; set; }
        public bool CutomTimeStamp { get; set; }
        public string EngineID { get; set; }

        public ObservableCollection<ParametersBinder> ParamBinder
        {
            get { return paramBinder; }
        }
    }
}
