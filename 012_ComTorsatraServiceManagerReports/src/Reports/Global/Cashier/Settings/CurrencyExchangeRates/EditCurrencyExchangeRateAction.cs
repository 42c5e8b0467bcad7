/*
 * Context action that opens the exchange-rate editor for the selected rate row. Users who fail the
 * permission check get the selected object opened through the normal object manager instead. Only
 * a selected object of BLCurrencyExchangeRateRow type passes the cast to reach the editor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class EditCurrencyExchangeRateAction : SingleSelectionAction
    {
        protected override string Permission => "Edit currency exchange rates";

        public override string GetCaption() => "Edit exchange rates";

        protected override void Execute(BLBase selectedObject)
        {
            var server = selectedObject.Server;
            if (!PermissionsUtils.Check(GetPermissions(), server))
            {
                OpenObjectManager.Instance.OpenObject(selectedObject, true);
                return;
            }
            // The selected object must be a BLCurrencyExchangeRateRow; any other type throws at
            // this cast.
            var rateTransport = (BLCurrencyExchangeRateRow)selectedObject;
            new EditCurrencyExchangeRateActionLogic(rateTransport.CurrencyCode, server).Call();
        }
    
    }
}
