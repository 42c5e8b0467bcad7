/*
 * Carries the hyperlink popup's state between the editor commands: ShowHyperlinkViewCommand fills
 * Text and Url from the document, the popup edits them, and SaveHyperlinkCommand reads them back;
 * the two buttons only raise events for the owner.
 */
using System;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    /// <summary>
    /// The text and address of the hyperlink edited in the hyperlink popup; Save and Cancel are
    /// raised by its buttons.
    /// </summary>
    public class HtmlHyperlinkViewModel : BaseViewModel
    {
        private string text;
        private string url;

        public HtmlHyperlinkViewModel()
        {
            // With no subscriber, either button does nothing.
            SaveCommand = new DelegateCommand(() => Saved?.Invoke());
            CancelCommand = new DelegateCommand(() => Canceled?.Invoke());
        }

        public event Action Saved;

        public event Action Canceled;

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        public string Text
        {
            get => text;
            set => SetPropertyValue(ref text, value);
        }

        public string Url
        {
            get => url;
            set => SetPropertyValue(ref url, value);
        }

        /// <summary>
        /// After Reset, a SaveHyperlinkCommand run deletes the target range and inserts nothing,
        /// because Text is null.
        /// </summary>
        public void Reset()
        {
            Text = null;
            Url = null;
        }
    }
}
