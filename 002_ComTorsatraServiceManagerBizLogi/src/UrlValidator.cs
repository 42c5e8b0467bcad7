using System;
using System.Globalization;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class UrlValidator
    {
        private static readonly string[] UriSchemas =
        {
            "http://",
            "https://",
            "/"
        };

        public bool Validate(string url)
        {
            int sourceUrlLength = url.Length;
            return UriSchemas.Any(item => url.StartsWith(item,true,culture:CultureInfo.CurrentCulture) ? !(sourceUrlLength == item.Length) : false);
        }
    }
}
