/*
 * Builds a documentation link that goes through a login script and opens it in the browser.
 * PrepareUrl adds a fresh random token followed by an MD5 digest of the UTC date, a fixed key and
 * that token, which ties the link to the current day. "#" is then escaped as "%23", so an anchor
 * in the path reaches the script inside the url parameter.
 */
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Security.Cryptography;
using System.Text;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class WebDocPage
    {
        private const string SECRET_KEY = "<SECRET_KEY>";
        private const string HASH_MARK = "#";
        private readonly string path;

        public WebDocPage(String path)
        {
            this.path = path;
        }

        public WebDocPage(String path, String anchor)
        {
            if (StringUtils.IsTrimmedEmptyString(anchor))
            {
                // An empty or whitespace-only anchor is rejected instead of producing a trailing
                // "#".
                throw new ArgumentException("Parameter could not be empty", "anchor");
            }
            this.path = path + HASH_MARK + anchor;
        }

        public void Open(WebDocPageUrl baseUrl)
        {
            SystemHelpers.OpenUrl(PrepareUrl(baseUrl.Value));
        }

        private string PrepareUrl(String baseUrl)
        {
            var date = DateTime.UtcNow.ToString("yyyyMMdd");
            var token = Guid.NewGuid().ToString("N");
            var md5 = MD5.Create();
            md5.ComputeHash(Encoding.UTF8.GetBytes(date + SECRET_KEY + token));
            // The digest becomes 32 uppercase hex characters once the dashes are removed. Appended
            // to the 32-character token, it makes a 64-character value.
            var hash = BitConverter.ToString(md5.Hash).Replace("-", string.Empty);
            var url = baseUrl + "/gpdocs/smlogin.php?url=" + path + "&token=" + token + hash;
            return UrlEncode(url);
        }

        private static string UrlEncode(string url)
        {
            return url.Replace(HASH_MARK,"%23");
        }
    }
}
