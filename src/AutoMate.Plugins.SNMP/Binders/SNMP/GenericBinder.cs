using System.Collections.Generic;
using System.Reflection;
using AutoMate.Plugins.SNMP.Actions;

namespace AutoMate.Plugins.SNMP.Binders.SNMP
{
    /// <summary>
    /// Base of every binder: the settings that all SNMP activities share, each named after its pane's control.
    /// Text settings are strings, since AutoMate's fields take expressions.
    /// </summary>
    public abstract class GenericBinder
    {
        public string IP { get; set; }
        public string Community { get; set; }
        public string Timeout { get; set; }
        public TimeMeasure TimeOutMeasure { get; set; }
        public string RemortPort { get; set; }
        public VersionType VersionType { get; set; }
        public AuthenticationProtocol AuthenticationProtocol { get; set; }
        public string AuthUser { get; set; }
        public string AuthPassword { get; set; }
        public PrivacyAlgorithm PrivacyAlgorithmType { get; set; }
        public string PrivacyPassword { get; set; }

        /// <summary>
        /// Writes each setting of the binder into the activity's parameters under its own name.
        /// </summary>
        public void Save(IDictionary<string, object> parameters, object pane)
        {
            foreach (PropertyInfo setting in GetType().GetProperties())
            {
                parameters[setting.Name] = setting.GetValue(this, null);
            }
        }
    }
}
