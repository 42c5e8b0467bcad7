using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    /// <summary>
    /// Turns server texts into HTML-formatted strings: each fragment's text followed by its nested
    /// fragments, wrapped in the tag of its formatting kind.
    /// </summary>
    public static class TextSourceFormatter
    {
        public static string Format(BLTextSources textSources)
        {
            return string.Concat(textSources.TextSources.Select(Format));
        }

        private static string Format(TextSource textSource)
        {
            string content = textSource.Text + string.Concat(textSource.Children.Select(Format));
            switch (textSource.Type)
            {
                case TextSourceType.Bold:
                    return "<b>" + content + "</b>";
                case TextSourceType.StrikeThrough:
                    return "<s>" + content + "</s>";
                case TextSourceType.Gray:
                    return "<color=gray>" + content + "</color>";
                case TextSourceType.Small:
                    return "<size=-1>" + content + "</size>";
                default:
                    return content;
            }
        }
    }
}
