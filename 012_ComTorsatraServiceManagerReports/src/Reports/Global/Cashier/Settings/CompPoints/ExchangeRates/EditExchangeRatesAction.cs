/*
 * Grid action with a caption and a permission name; for the selected comp points exchange rate it
 * opens the exchange rate editor through EditExchangeRatesActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    internal class EditExchangeRatesAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit exchange rates";
        }
        
        protected override string Permission => "Edit comp points exchange rates";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The cast throws InvalidCastException if the selection is any other BLBase type.
            BLCompPointsExchangeRate selectedRate = (BLCompPointsExchangeRate)selectedObject;
            // The service is bound to the current report context and to the server that owns the
            // selected rate.
            new EditExchangeRatesActionLogic(controller.CurrentReportContext, selectedObject.Server)
                .Call(selectedRate);
        }

        protected override void Execute(BLBase selectedObject)
        {
            throw new NotImplementedException();
        }
    }
}
