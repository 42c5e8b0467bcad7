/*
 * Lets a user paste a date from the clipboard into a DateEdit. On attach it subscribes a
 * PreviewKeyDown handler, and on detach it removes the same handler. Ctrl+V and Shift+Insert parse
 * the clipboard text and, if parsing succeeds, set the editor's value.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Date
{
    /// <summary>
    /// Allow CTRL+V in date edit.
    /// </summary>
    public class DateEditCopyBehaviour : Behavior<DateEdit>
    {
        protected override void OnAttached()
        {
            // The tunneling Preview event reaches this handler before the bubbling KeyDown that
            // the editor would otherwise process.
            AssociatedObject.PreviewKeyDown += OnDateEditKeyDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewKeyDown -= OnDateEditKeyDown;
        }

        /// <summary>
        /// Add CTRL+V behaviour for date edit.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Edit event arguments.</param>
        private void OnDateEditKeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must match exactly, so Ctrl+Shift+V or Ctrl+Alt+V is not treated as paste.
            if ((e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control) ||
                (e.Key == Key.Insert && Keyboard.Modifiers == ModifierKeys.Shift))
            {
                // Parsing uses the current UI culture and tolerates surrounding whitespace. Text
                // that does not parse leaves EditValue unchanged.
                if (System.DateTime.TryParse(Clipboard.GetText(), CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var dateTime))
                {
                    AssociatedObject.EditValue = dateTime;
                }

                // The key is marked handled even when parsing failed, so later handlers that do
                // not request handled events never see the paste keystroke.
                e.Handled = true;
            }
        }
    }
}
