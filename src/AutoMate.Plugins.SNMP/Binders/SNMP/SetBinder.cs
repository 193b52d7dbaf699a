using AutoMate.Plugins.SNMP.Actions;

namespace AutoMate.Plugins.SNMP.Binders.SNMP
{
    /// <summary>
    /// The settings of a Set: those of a Get and the value to set.
    /// </summary>
    public class SetBinder : GetBinder
    {
        public SyntaxType VariableSyntax { get; set; }
        public string VarValue { get; set; }
    }
}
