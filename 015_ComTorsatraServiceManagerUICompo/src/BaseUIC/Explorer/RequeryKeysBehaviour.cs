/*
 * Makes a DevExpress TextEdit validate its value when the user presses F5 or Ctrl+R, and exposes
 * the same key test as an event-args converter that yields true or false for a key press, so both
 * paths react to the same keys.
 */
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer
{
    public class RequeryKeysBehaviour : Behavior<TextEdit>
    {
        protected override void OnAttached()
        {
            AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewKeyDown -= OnPreviewKeyDown;
        }

        private static void OnPreviewKeyDown(object sender, KeyEventArgs args)
        {
            if (!RequeryKeyEventArgsConverter.NeedRequery(args))
            {
                return;
            }

            ((TextEdit)sender).DoValidate();
        }
    }

    public class RequeryKeyEventArgsConverter : DevExpress.Mvvm.UI.EventArgsConverterBase<KeyEventArgs>
    {
        protected override object Convert(object sender, KeyEventArgs args)
        {
            return NeedRequery(args);
        }

        public static bool NeedRequery(KeyEventArgs args)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+R does not match, while F5
            // matches with any modifiers held.
            return (Keyboard.Modifiers == ModifierKeys.Control && args.Key == Key.R) || args.Key == Key.F5;
        }
    }
}
