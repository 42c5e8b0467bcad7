/*
 * Code-behind for the give-bonus window that pushes the promo combo box's edit value to its
 * binding on two occasions. One is when an item is selected from the list; the other is when the
 * box loses focus. Pushing on focus loss makes text typed into the box reach the view model's
 * PromoName, which then triggers the promo lookup.
 */
using System.Windows;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GiveBonus
{
    /// <summary>
    /// Interaction logic for GiveBonusWindow.xaml
    /// </summary>
    internal partial class GiveBonusWindow : BaseWindow
    {
        public GiveBonusWindow(GiveBonusViewModel viewModel)
            : base(viewModel)
        {
            this.InitializeComponent();
        }

        private void PromoNameComboBox_OnSelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (!(sender is ComboBoxEdit comboBoxEdit))
                return;

            // A negative index means no list item is chosen, as when the text is being typed. Such
            // text is pushed later, when focus leaves.
            if (comboBoxEdit.SelectedIndex < 0) 
                return;

            this.UpdatePromoNameComboBoxEditValueSource(comboBoxEdit);
        }

        private void PromoNameComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (!(sender is ComboBoxEdit comboBoxEdit))
                return;

            this.UpdatePromoNameComboBoxEditValueSource(comboBoxEdit);
        }

        private void UpdatePromoNameComboBoxEditValueSource(ComboBoxEdit comboBoxEdit)
        {
            // The null-conditional skips the push when EditValue has no binding.
            comboBoxEdit.GetBindingExpression(BaseEdit.EditValueProperty)?.UpdateSource();
        }
    }
}
