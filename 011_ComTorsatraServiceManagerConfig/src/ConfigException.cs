/*
 * Signals configuration errors such as a blank folder setting or a duplicate file registration.
 */
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config
{
    public class ConfigException : TorsatraException
    {
        public ConfigException(string msg) : base(msg)
        {
        }
    }
}
