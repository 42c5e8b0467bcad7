/*
 * Static entry points over HtmlParser, plus handling of a marker comment placed at the very start
 * of stored text to record the editor mode. Only HTML-editor mode is written as a marker; text
 * with no marker, or with the WYSIWYG marker, reads back as simple-editor mode.
 */
using System;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor
{
    public static class HTMLTools
    {
        const string WYSIWYG_COMMENT = "<!-- W#Y#S#I#W#Y#G -->";
        const string HTML_EDITOR_MODE_COMMENT = "<!-- H#T#M#L#E#D#I#T#O#R -->";
        public static bool IsPermittedTags(string html, bool removeImages = false) => new HtmlParser(html).IsPermittedTags(removeImages);

        /// <summary>
        /// Changes the exact string "&lt;br&gt;" to a newline and "&lt;nbsp&gt;" to a space, then
        /// deletes anything from '&lt;' to '&gt;', so "a&lt;br&gt;&lt;b&gt;b&lt;/b&gt;" gives
        /// "a\nb" while "&lt;br/&gt;" is simply deleted.
        /// </summary>
        public static string CutAllTags(string htmlString) => Regex.Replace(htmlString.Replace("<br>", "\n").Replace("<nbsp>", " "), @"<[^>]+>", string.Empty);

        public static string FilterTags(string html, bool removeImages = false)
        {
            if (string.IsNullOrWhiteSpace(html))
            {
                return string.Empty;
            }
            // "\r\n" is replaced first, so a Windows line break becomes one space rather than two.
            html = html.Replace("\r\n", " ").Replace("\n", " ").Replace("\t", " ");
            var convertor = new HtmlParser(html);
            return convertor.Parse(removeImages);
        }

        public static string RemoveHtmlEditorModeFromText(string text)
        {
            var (target, _) = ParseHtmlEditorMode(text);
            return target;
        }
        /// <summary>
        /// Returns the text with any leading marker removed and whether the simple editor applies;
        /// a marker counts only at index 0 with an exact ordinal match.
        /// </summary>
        public static (string, bool) ParseHtmlEditorMode(string text)
        {
            const bool defaultIsSimpleEditor = true;
            if (string.IsNullOrWhiteSpace(text))
            {
                return (text, defaultIsSimpleEditor);
            }
            if (text.IndexOf(WYSIWYG_COMMENT, StringComparison.Ordinal) == 0)
            {
                return (text.Remove(0, WYSIWYG_COMMENT.Length), defaultIsSimpleEditor);
            }
            if (text.IndexOf(HTML_EDITOR_MODE_COMMENT, StringComparison.Ordinal) == 0)
            {
                return (text.Remove(0, HTML_EDITOR_MODE_COMMENT.Length), !defaultIsSimpleEditor);
            }
            return (text, defaultIsSimpleEditor);
        }
        /// <summary>
        /// Leaves simple-editor and blank text unchanged, so ParseHtmlEditorMode reads such text
        /// back as simple mode.
        /// </summary>
        public static string IncludeHtmlEditorModeInText(string text, bool isSimpleEditor) =>
            isSimpleEditor || string.IsNullOrWhiteSpace(text) ? text : text.Insert(0, HTML_EDITOR_MODE_COMMENT);
    }
}
