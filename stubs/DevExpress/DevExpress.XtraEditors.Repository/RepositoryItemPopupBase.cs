// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemPopupBase (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public bool PopupSizeable { get; set; } = true;

        public Size PopupFormSize { get; set; }

        public Size PopupFormMinSize { get; set; }

        public bool ShowPopupCloseButton { get; set; } = true;

        public PopupBorderStyles PopupBorderStyle { get; set; }

        public KeyShortcut CloseUpKey { get; set; }

        public event CancelEventHandler QueryPopUp;

        public event CloseUpEventHandler CloseUp;

        public event ClosedEventHandler Closed;

        public event System.EventHandler Popup;

        internal bool RaiseQueryPopUp(object sender)
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(sender, e);
            return !e.Cancel;
        }

        internal void RaisePopup(object sender)
        {
            Popup?.Invoke(sender, System.EventArgs.Empty);
        }

        internal void RaiseCloseUp(object sender, CloseUpEventArgs e)
        {
            CloseUp?.Invoke(sender, e);
        }

        internal void RaiseClosed(object sender, ClosedEventArgs e)
        {
            Closed?.Invoke(sender, e);
        }
    }
}
