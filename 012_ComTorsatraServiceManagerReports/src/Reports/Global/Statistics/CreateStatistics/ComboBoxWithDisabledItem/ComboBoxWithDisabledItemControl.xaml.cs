/*
 * Code-behind for a token editor that refuses to remove a token when its DataContext reports that
 * token as required. Only the first removed token is checked, and cancelling keeps the whole
 * removal from happening.
 */
using System.Linq;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics.ComboBoxWithDisabledItem
{
    /// <summary>
    /// Interaction logic for ComboBoxWithDisabledItemControl.xaml
    /// </summary>
    public partial class ComboBoxWithDisabledItemControl : UserControl
    {
        public ComboBoxWithDisabledItemControl()
        {
            InitializeComponent();
        }

        private void TokenEditorBehavior_OnTokensChanging(object sender, TokensChangingEventArgs e)
        {
            var removedItems = e.RemovedTokens;
            if(removedItems != null && removedItems.Any())
            {
                var first = removedItems.First() as BLBaseGUID;
                // DataContext must implement IViewModelWithRequiredMethodCall, or this cast
                // throws. The as-cast above passes null on when the token isn't a BLBaseGUID.
                var currentParentViewModel = (IViewModelWithRequiredMethodCall)DataContext;
                var isRequired = currentParentViewModel.IsRequiredItem(first);
                e.IsCancel = isRequired;
            }
        }
    }
}
