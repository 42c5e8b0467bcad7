/*
 * Settings of one provider face: an enabled flag and a fixed set of named string properties.
 * Existing keys can take new values, but no key can be added. The change checks treat the shared
 * Empty instance as differing from anything.
 */
using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    public class SmsProviderFaceConfig
    {
        /// <summary>
        /// Shared sentinel returned for faces without a config; the change checks compare against
        /// it by reference and then always report a change.
        /// </summary>
        public static SmsProviderFaceConfig Empty = new SmsProviderFaceConfig();

        private readonly IDictionary<string, string> properties;

        private SmsProviderFaceConfig()
        {
        }

        public SmsProviderFaceConfig(
            string face,
            bool enabled,
            IDictionary<string, string> properties)
        {
            Face = face;
            Enabled = enabled;
            this.properties = properties;
        }

        public string Face { get; }

        public bool Enabled { get; set; }

        /// <summary>
        /// Each read creates a new read-only wrapper over the live dictionary, so callers see later
        /// SetPropertyValue changes but cannot add keys.
        /// </summary>
        public IReadOnlyDictionary<string, string> Properties => new ReadOnlyDictionary<string, string>(properties);

        public void SetPropertyValue(string key, string value)
        {
            if (!properties.ContainsKey(key))
            {
                throw new LogicException($"There are no sms provider property with name '{key}'");
            }

            properties[key] = value;
        }

        public bool IsEnabledChanged(bool enabled)
        {
            if (this == Empty)
            {
                return true;
            }

            return Enabled != enabled;
        }

        public bool IsPropertyChanged(string key, string value)
        {
            if (this == Empty)
            {
                return true;
            }

            if (!properties.ContainsKey(key))
            {
                return true;
            }

            return value != properties[key];
        }
    }
}
