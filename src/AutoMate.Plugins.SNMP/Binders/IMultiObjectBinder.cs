using System.Collections.ObjectModel;

namespace AutoMate.Plugins.SNMP.Binders
{
    /// <summary>
    /// A binder that holds a list of variables, which ObjectsEditor edits.
    /// </summary>
    public interface IMultiObjectBinder
    {
        ObservableCollection<ParametersBinder> ParamBinder { get; }
    }
}
