/*
 * Comp points view model for the adjustment dialog. It supplies its captions and shows the unit
 * "Comp Points" instead of a currency.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    internal class PlayerCompPointsAdjustmentViewModel : BaseUserAdjustmentViewModel
    {
        public PlayerCompPointsAdjustmentViewModel(PlayerCompPointsAdjustmentService playerCompPointsAdjustmentService)
            : base(playerCompPointsAdjustmentService) { }

        public override string Caption => "Comp Points adjustment";

        public override string OperationCaption => "Adjust Comp Points balance for";

        /// <summary>
        /// Ignores the currency code it receives, so CurrencyCode is always "Comp Points".
        /// </summary>
        protected override void SetCurrencyCode(string currencyCode) => CurrencyCode = "Comp Points";
    }
}
