/*
 * Wraps a single string, fixed at construction and read through Value.
 */
namespace Com.Torsatra.ServiceManager.Helpers
{
    public class WebDocPageUrl
    {
        public WebDocPageUrl(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
