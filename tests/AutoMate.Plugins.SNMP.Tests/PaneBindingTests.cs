using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMate.Plugins.SNMP.Binders;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using Xunit;

namespace AutoMate.Plugins.SNMP.Tests
{
    /// <summary>
    /// WPF does not run here, so these read each pane's XAML: what a user fills must be bound, and every
    /// binding must name a setting of the binder that the pane edits, or Save writes what nobody typed.
    /// </summary>
    public class PaneBindingTests
    {
        [Theory]
        [InlineData("Activities/SNMP/GetEditor.xaml", typeof(GetBinder))]
        [InlineData("Activities/SNMP/GetNextEditor.xaml", typeof(GetNextBinder))]
        [InlineData("Activities/SNMP/SetEditor.xaml", typeof(SetBinder))]
        [InlineData("Activities/SNMP/WalkEditor.xaml", typeof(WalkBinder))]
        [InlineData("Activities/SNMP/GetBulkEditor.xaml", typeof(GetBulkBinder), typeof(VariableListItem))]
        [InlineData("Activities/SNMP/SendTrapEditor.xaml", typeof(SendTrapBinder))]
        [InlineData("Controls/ObjectsEditor.xaml", typeof(SendTrapBinder), typeof(ParametersBinder))]
        [InlineData("Controls/ParametersEditor.xaml", typeof(ParametersBinder))]
        public void EachFieldIsBoundToASettingOfItsBinder(string pane, params Type[] binders)
        {
            // The panes are read from a "xaml" folder under the test output directory, so the XAML
            // files must be copied there at build.
            string xaml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "xaml", pane));

            // The tag match stops at the first '>', so a TextBox with a prefix or a ComboBox must
            // carry its binding in its own attributes. A binding in a child element fails here.
            foreach (Match field in Regex.Matches(xaml, @"<(\w+:TextBox|ComboBox)\b[^>]*>"))
            {
                Assert.Contains("{Binding ", field.Value);
            }
            // Only a bare "{Binding Name}" and DisplayMemberPath are checked. A binding with
            // "Path=" or extra arguments such as Mode is not matched, so its name goes unchecked.
            foreach (Match binding in Regex.Matches(xaml, @"\{Binding (\w+)\}|DisplayMemberPath=""(\w+)"""))
            {
                string setting = binding.Groups[1].Success ? binding.Groups[1].Value : binding.Groups[2].Value;
                // Any listed type having a public property of that name is enough.
                Assert.True(binders.Any(binder => binder.GetProperty(setting) != null), pane + " binds " + setting);
            }
        }
    }
}
