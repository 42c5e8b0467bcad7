/*
 * Memo editor that reports the caret's line and column as text through CaretPositionChanged. It
 * reports after edits, left-button mouse actions and key presses, and it sends an empty string
 * when focus leaves. The position is computed at the end of the selection, counting "\r\n" as the
 * line break.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    class EmailTextMemoEdit : MemoEdit
    {
        private const string CURSOR_POITION_INFO = "Line: {0} Column: {1}";

        public System.Action<string> CaretPositionChanged;

        public EmailTextMemoEdit()
        {
            EditValueChanged += textMemo_EditValueChanged;
            MouseUp += textMemo_MouseUp;
            // MouseMove and MouseDown reuse the MouseUp handler, so dragging with the left button
            // updates continuously.
            MouseMove += textMemo_MouseUp;
            MouseDown += textMemo_MouseUp;
            KeyUp += textMemo_KeyUp;
            // KeyDown also updates, so a held key keeps the position current.
            KeyDown += textMemo_KeyUp;
            Leave += textMemo_Leave;
        }

        public void UpdateCaretPositionInfo()
        {
            int column;
            int line;
            // The position is computed even when nobody is subscribed.
            StringUtils.CalcCaretPosition (out line, out column, Text,
                SelectionStart + SelectionLength, "\r\n");
            if (CaretPositionChanged != null)
            {
                var text = string.Format(CURSOR_POITION_INFO, line, column);
                CaretPositionChanged.Invoke(text);
            }
        }

        private void textMemo_EditValueChanged (object sender, System.EventArgs e)
        {
            UpdateCaretPositionInfo();
        }

        private void textMemo_MouseUp (object sender, MouseEventArgs e)
        {
            // Only the left button moves the caret here, so other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                UpdateCaretPositionInfo();
            }            
        }

        private void textMemo_KeyUp (object sender, KeyEventArgs e)
        {
            UpdateCaretPositionInfo();
        }

        private void textMemo_Leave(object sender, System.EventArgs e)
        {
            if (CaretPositionChanged != null)
            {
                CaretPositionChanged.Invoke(string.Empty);
            }
        }
    }
}
