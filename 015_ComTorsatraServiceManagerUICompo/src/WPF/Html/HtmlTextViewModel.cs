/*
 * Holds the HTML text and the editor mode that the HTML text view binds to. The combined property
 * packs both values into one string through HTMLTools and unpacks them again, so they can be
 * stored together. Text changes are announced to listeners through TextChanged.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html
{
    public class HtmlTextViewModel : BaseValidateViewModel
    {
        private string text;
        private bool isSimpleEditor;

        public HtmlTextViewModel(string serverUrl = null)
        {
            ServerUrl = serverUrl;
            // New instances start in simple-editor mode.
            IsSimpleEditor = true;
        }

        public event Action<string> TextChanged;

        public string Text
        {
            get => text;
            set
            {
                // TextChanged is raised only when SetPropertyValue returns true.
                if (SetPropertyValue(ref text, value))
                {
                    TextChanged?.Invoke(value);
                }
            }
        }

        public bool IsSimpleEditor
        {
            get => isSimpleEditor;
            set => SetPropertyValue(ref isSimpleEditor, value);
        }

        public string ServerUrl { get; }


        public string TextWithHtmlEditorMode
        {
            get => HTMLTools.IncludeHtmlEditorModeInText(Text, IsSimpleEditor);
            set
            {
                // Text is assigned before IsSimpleEditor, so TextChanged handlers still see the
                // previous mode.
                var (plainText, isSimpleEditor) = HTMLTools.ParseHtmlEditorMode(value);

                Text = plainText;
                IsSimpleEditor = isSimpleEditor;
            }
        }
    }
}
