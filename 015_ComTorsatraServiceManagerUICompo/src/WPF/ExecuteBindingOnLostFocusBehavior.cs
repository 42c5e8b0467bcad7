/*
 * Pushes the value of a NumericUpdownBehavior's EditValue binding into its source when the element
 * loses focus. The LostFocus handler is added on attach and removed on detach, so a detached
 * element no longer calls back into the behavior.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Pushes an explicitly updated EditValue binding to its source when the element loses the
    /// focus.
    /// </summary>
    public class ExecuteBindingOnLostFocusBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.LostFocus += OnLostFocus;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.LostFocus -= OnLostFocus;
            base.OnDetaching();
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (AssociatedObject is NumericUpdownBehavior numeric)
            {
                // With no binding on EditValue the expression is null, and nothing is pushed.
                numeric.GetBindingExpression(NumericUpdownBehavior.EditValueProperty)?.UpdateSource();
            }
        }
    }
}
