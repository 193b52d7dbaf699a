using System;
using AutoMate.Plugins.SNMP.Actions;

namespace AutoMate.Plugins.SNMP.Binders
{
    /// <summary>
    /// A variable of a trap: its name, value and type.
    /// </summary>
    public class ParametersBinder : ICloneable
    {
        public string VariableName { get; set; }
        public string VarValue { get; set; }
        public SyntaxType VariableSyntax { get; set; }

        /// <summary>
        /// A copy to edit, so that a cancelled edit leaves this variable as it was.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
