using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace AutoMate.Plugins.SNMP.Actions
{
    /// <summary>
    /// The SNMP agent's knowledge of object IDs: the standard names of StandardNames.txt.
    /// </summary>
    public class SNMPAgent
    {
        static readonly Lazy<Dictionary<string, string>> StandardNames = new Lazy<Dictionary<string, string>>(LoadStandardNames);

        /// <summary>
        /// Names a dotted numeric OID by the deepest standard name that starts it, followed by the arcs
        /// left over: 1.3.6.1.2.1.1.5.0 gives sysName.0. Throws for text that is not a dotted numeric OID,
        /// or that no standard name starts.
        /// </summary>
        public string GetStringDescription(string oid)
        {
            if (oid == null || !Regex.IsMatch(oid, @"^[0-9]+(\.[0-9]+)*\z"))
            {
                throw new FormatException("Not a dotted numeric OID: " + oid);
            }
            string[] arcs = oid.Split('.');
            for (int known = arcs.Length; known > 0; known--)
            {
                string name;
                if (StandardNames.Value.TryGetValue(string.Join(".", arcs, 0, known), out name))
                {
                    return string.Join(".", new[] { name }.Concat(arcs.Skip(known)));
                }
            }
            throw new ArgumentException("No standard name starts " + oid);
        }

        static Dictionary<string, string> LoadStandardNames()
        {
            var names = new Dictionary<string, string>();
            using (var reader = new StreamReader(typeof(SNMPAgent).Assembly.GetManifestResourceStream(
                "AutoMate.Plugins.SNMP.Actions.StandardNames.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] entry = line.Split(' ');
                    names[entry[0]] = entry[1];
                }
            }
            return names;
        }
    }
}
