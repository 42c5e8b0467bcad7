/*
 * A search text box that selects all of its non-empty text when it gains focus, then selects all
 * again on the first mouse-up after that. Without the second selection, the click that gave focus
 * would leave just a caret. The alreadyFocused flag links Enter to that one mouse-up and is
 * cleared by Leave.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit;
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    internal class SearchButtonEdit : CustomIconTextEdit
    {
        public SearchButtonEdit()
        {
            Enter += edit_Enter;
            Leave += edit_Leave;
            MouseUp += edit_MouseUp;
        }

        public string SearchText
        {
            // The cast requires EditValue to be a string or null.
            get { return (string)EditValue; }
            set { EditValue = value; }
        }

        private void edit_Enter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(SearchText))
            {
                SelectAll();
                alreadyFocused = true;
            }
        }

        private bool alreadyFocused;

        private void edit_Leave(object sender, EventArgs e)
        {
            alreadyFocused = false;
        }

        private void edit_MouseUp(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(SearchText) && alreadyFocused)
            {
                SelectAll();
                // Clearing the flag means later clicks place the caret normally.
                alreadyFocused = false;
            }
        }
    }
}
