using System.Collections.Generic;
using System.Linq;
using AutoMate.Plugins.SNMP.Binders;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using Xunit;

namespace AutoMate.Plugins.SNMP.Tests
{
    public class BinderTests
    {
        [Fact]
        public void SaveWritesEachSettingUnderItsName()
        {
            var binder = new GetBulkBinder { IP = "localhost", FirstVarName = "1.3.6.1.2.1.1" };
            binder.ListItems.Add(new VariableListItem { VariableNames = "sysName" });
            var parameters = new Dictionary<string, object>();

            // Save is given null as its second argument and must still write every setting.
            binder.Save(parameters, null);

            // Ordinal order sorts capitals first, so "AuthUser" precedes "AuthenticationProtocol"
            // and "TimeOutMeasure" precedes "Timeout". The names must match the saved keys
            // exactly, spelling included.
            Assert.Equal(new[] { "AuthPassword", "AuthUser", "AuthenticationProtocol", "BroadCastDelay", "BroadcastMeasure",
                "Community", "Dataset", "DiscoveryMeasure", "DiscoveryTimeout", "FirstVarName", "IP", "ListItems",
                "MaxVarName", "PrivacyAlgorithmType", "PrivacyPassword", "RemortPort", "TimeOutMeasure", "Timeout",
                "VersionType" }, parameters.Keys.OrderBy(name => name, System.StringComparer.Ordinal));
            Assert.Equal("localhost", parameters["IP"]);
            Assert.Equal("1.3.6.1.2.1.1", parameters["FirstVarName"]);
            // ListItems is saved as a sequence of VariableListItem holding just the one item
            // added.
            Assert.Equal("sysName", Assert.Single((IEnumerable<VariableListItem>)parameters["ListItems"]).VariableNames);
        }

        [Fact]
        public void AClonedVariableChangesWithoutTheOriginal()
        {
            var original = new ParametersBinder { VariableName = "1.3.6.1.2.1.1.5.0", VarValue = "router" };

            var clone = (ParametersBinder)original.Clone();
            // The clone keeps VariableName, and changing its VarValue must leave the original's
            // unchanged.
            clone.VarValue = "switch";

            Assert.Equal("1.3.6.1.2.1.1.5.0", clone.VariableName);
            Assert.Equal("router", original.VarValue);
        }
    }
}
