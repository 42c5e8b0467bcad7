// Stand-in for the DevExpress type DevExpress.Xpf.Bars.PopupControlContainer (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Holds the content of a bar item's drop-down.</summary>
    [ContentProperty(nameof(Content))]
    public class PopupControlContainer : FrameworkContentElement
    {
        private readonly PopupContainer popupContent = new PopupContainer();

        public object Content
        {
            get { return popupContent.Content; }
            set { popupContent.Content = value; }
        }

        /// <summary>The element the content is shown in.</summary>
        public object PopupContent => popupContent;

        public bool IsOpen { get; private set; }

        public event EventHandler Opened;

        public event EventHandler Closed;

        public void ShowPopup()
        {
            IsOpen = true;
            Opened?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup()
        {
            if (!IsOpen) return;
            IsOpen = false;
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
