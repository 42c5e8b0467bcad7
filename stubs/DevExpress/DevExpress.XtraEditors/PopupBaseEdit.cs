// Stand-in for the DevExpress type DevExpress.XtraEditors.PopupBaseEdit (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor with a drop-down: the combo button or <see cref="ShowPopup"/> opens it after
    /// QueryPopUp; closing raises CloseUp, which may accept the drop-down's value, then Closed.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        public event CancelEventHandler QueryPopUp
        {
            add { Properties.QueryPopUp += value; }
            remove { Properties.QueryPopUp -= value; }
        }

        public event CloseUpEventHandler CloseUp
        {
            add { Properties.CloseUp += value; }
            remove { Properties.CloseUp -= value; }
        }

        public event ClosedEventHandler Closed
        {
            add { Properties.Closed += value; }
            remove { Properties.Closed -= value; }
        }

        public event System.EventHandler Popup
        {
            add { Properties.Popup += value; }
            remove { Properties.Popup -= value; }
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.IsDefaultButton)
            {
                if (IsPopupOpen) ClosePopup();
                else ShowPopup();
            }
        }

        /// <summary>The control shown in the drop-down.</summary>
        protected virtual Control CreatePopupControl()
        {
            return null;
        }

        /// <summary>The value the drop-down holds when it closes.</summary>
        protected virtual object GetPopupValue()
        {
            return EditValue;
        }

        public void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Properties.RaiseQueryPopUp(this)) return;
            var content = CreatePopupControl();
            if (content == null) return;
            var size = Properties.PopupFormSize.IsEmpty ? new Size(System.Math.Max(Width, content.Width), content.Height) : Properties.PopupFormSize;
            content.Size = size;
            dropDown = new ToolStripDropDown { AutoSize = false, Size = size, Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(content) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty });
            dropDown.Closed += (s, e) =>
            {
                if (e.CloseReason != ToolStripDropDownCloseReason.CloseCalled) FinishPopup(PopupCloseMode.Normal, false);
            };
            dropDown.Show(this, new Point(0, Height));
            Properties.RaisePopup(this);
            OnPopupShown();
        }

        public void ClosePopup()
        {
            FinishPopup(PopupCloseMode.Normal, true);
        }

        public void CancelPopup()
        {
            FinishPopup(PopupCloseMode.Cancel, false);
        }

        private void FinishPopup(PopupCloseMode closeMode, bool accept)
        {
            if (dropDown == null) return;
            var closing = dropDown;
            dropDown = null;
            var e = new CloseUpEventArgs(GetPopupValue(), accept || closeMode == PopupCloseMode.Normal, closeMode);
            OnPopupClosing(e);
            Properties.RaiseCloseUp(this, e);
            if (closing.Visible) closing.Close(ToolStripDropDownCloseReason.CloseCalled);
            closing.Items.Clear();
            if (e.AcceptValue && closeMode != PopupCloseMode.Cancel) EditValue = e.Value;
            Properties.RaiseClosed(this, new ClosedEventArgs(closeMode));
            OnPopupClosed(closeMode);
        }

        protected virtual void OnPopupShown()
        {
        }

        protected virtual void OnPopupClosing(CloseUpEventArgs e)
        {
        }

        protected virtual void OnPopupClosed(PopupCloseMode closeMode)
        {
        }
    }
}
