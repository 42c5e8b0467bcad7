using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Remembers the control that had the focus in the active form.
    /// </summary>
    public static class FocusObserver
    {
        private static Control focusedControl;

        public static void Reset()
        {
            focusedControl = null;
        }

        /// <summary>
        /// Records the focused control of the active form; with overwrite false an already
        /// recorded control is kept.
        /// </summary>
        public static void SaveFocus(bool overwrite)
        {
            if (!overwrite && focusedControl != null)
                return;
            Form form = Form.ActiveForm;
            if (form != null && form.ActiveControl != null)
                focusedControl = form.ActiveControl;
        }
    }
}
