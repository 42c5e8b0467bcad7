/*
 * Pulls an HTML fragment out of the HTML clipboard text. The public method first tries the
 * StartFragment/EndFragment comment markers and falls back to the content of the body element. The
 * private helper does the cutting for both attempts. It returns an empty string when neither pair
 * of markers is found.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html
{
    public static class ClipboardUtils
    {
        private const string START_FRAGMENT = "<!--StartFragment-->";
        private const string END_FRAGMENT = "<!--EndFragment-->";
        private const string BODY_END = "</body>";

        /// <summary>
        /// Matches the opening body tag together with any attributes, so the exact tag text can be
        /// used as the start marker.
        /// </summary>
        private static readonly Regex BODY_START = new Regex("<body[^>]*>", RegexOptions.IgnoreCase);

        /// <summary>
        /// Example: for
        /// "&lt;html&gt;&lt;body&gt;&lt;!--StartFragment--&gt;&lt;b&gt;Hi&lt;/b&gt;&lt;!--EndFragment--&gt;&lt;/body&gt;"
        /// the fragment markers match first and the result is "&lt;b&gt;Hi&lt;/b&gt;".
        /// </summary>
        public static string GetHtmlText()
        {
            var htmlText = Clipboard.GetText(TextDataFormat.Html);

            if (GetHtmlText(ref htmlText, START_FRAGMENT, END_FRAGMENT))
            {
                return htmlText;
            }

            // Reached only when one of the fragment comments is missing; an empty clipboard text
            // also ends here and yields an empty string.
            var bodyStart = BODY_START.Match(htmlText);
            if (!bodyStart.Success)
            {
                return String.Empty;
            }

            var startMarker = bodyStart.Value;
            if (GetHtmlText(ref htmlText, startMarker, BODY_END))
            {
                return htmlText;
            }

            return String.Empty;
        }

        /// <summary>
        /// Replaces htmlText with the text between the first start marker and the first end marker,
        /// both found case-insensitively. Returns false and leaves htmlText unchanged when either
        /// marker is absent.
        /// </summary>
        private static bool GetHtmlText(ref string htmlText, string startMarker, string endMarker)
        {
            int startPos = htmlText.IndexOf(startMarker, StringComparison.OrdinalIgnoreCase);
            int endPos = htmlText.IndexOf(endMarker, StringComparison.OrdinalIgnoreCase);

            if (startPos < 0 || endPos < 0)
            {
                return false;
            }

            // Skips past the marker itself; for the 20-character StartFragment comment found at
            // index 12, the cut starts at 32.
            startPos += startMarker.Length;
            htmlText = htmlText.Substring(startPos, endPos - startPos);

            return true;
        }


    }
}
