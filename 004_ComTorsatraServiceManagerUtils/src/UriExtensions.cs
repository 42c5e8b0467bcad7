using System;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class UriExtensions
    {
        /// <summary>
        /// Converts full uri to relative. Example "http://www.sample-server.example/images/a.jpg" to "/images/a.jpg". 
        /// Returns source uri if conversion failed.
        /// </summary>
        public static string GetRelativeUriPath(this Uri serverUrl, string sourceUrl)
        {
            var uri = new Uri(sourceUrl, UriKind.RelativeOrAbsolute);
            // Only addresses under serverUrl are shortened; the result drops query and fragment.
            // Relative or foreign addresses are returned unchanged.
            return uri.IsAbsoluteUri && serverUrl != null && serverUrl.IsBaseOf(uri) ? uri.AbsolutePath : sourceUrl;
        }

        /// <summary>
        /// Converts relative to absolute. Example "images/image.png" to "http://www.sample-server.example/images/image.png"
        /// </summary>
        public static Uri SetServerUriToRelativeUri(this Uri serverUrl, string sourceUrl)
        {
            if (serverUrl == null)
                throw new ArgumentNullException("serverUrl");
            var uri = new Uri(sourceUrl, UriKind.RelativeOrAbsolute);
            if (!uri.IsAbsoluteUri)
            {
                // Combines by standard URI rules: a relative path without a leading slash replaces
                // the last segment of serverUrl's path.
                uri = new Uri(serverUrl, uri);
            }
            return uri;
        }
    }
}
