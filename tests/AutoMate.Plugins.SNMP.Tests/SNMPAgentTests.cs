using System;
using AutoMate.Plugins.SNMP.Actions;
using Xunit;

namespace AutoMate.Plugins.SNMP.Tests
{
    public class SNMPAgentTests
    {
        [Theory]
        [InlineData("1.3.6.1.2.1.1.5.0", "sysName.0")]
        [InlineData("1.3.6.1.2.1.2.2.1.2", "ifDescr")]
        public void NamesTheDeepestKnownNameFollowedByTheArcsLeftOver(string oid, string description)
        {
            // The first case has the deepest known name sysName, then the leftover arc "0". The
            // second matches ifDescr exactly, with no arcs left.
            Assert.Equal(description, new SNMPAgent().GetStringDescription(oid));
        }

        [Theory]
        [InlineData("sysName.0")]
        [InlineData("2.5")]
        public void ThrowsForTextThatIsNotAKnownOid(string text)
        {
            // Text that is already a name, or numbers with no known prefix, must throw rather than
            // give a description.
            Assert.ThrowsAny<Exception>(() => new SNMPAgent().GetStringDescription(text));
        }
    }
}
