/*
 * Defines the simulator strategy adjustment dialog model. It fixes the captions and adds one
 * amount check on top of the base checks.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  class SimulatorStrategyAdjustmentViewModel : BaseEntityAdjustmentViewModel
  {
    public SimulatorStrategyAdjustmentViewModel(BaseEntityAdjustmentService adjustmentService)
      : base(adjustmentService)
    {
    }

    public override string BalanceText => "Current strategy balance";

    public override string Caption => "Simulator strategy adjustment";

    public override string OperationCaption => "Adjust balance for strategy";

    protected override IEnumerable<ValidationError> ValidateAmount()
    {
      // Errors from the base take precedence. The balance check only runs when the base returns
      // null.
      var baseErrors = base.ValidateAmount();
      if (baseErrors != null)
      {
        return baseErrors;
      }

      // Rejects any amount that would take the balance below zero. With a balance of 100, an
      // amount of -150 gives -50 and an error, while -100 gives 0 and passes.
      if (GetBalance().Value + Amount < 0)
      {
        // The message includes the current balance, formatted with the view model's format
        // provider.
        return new List<ValidationError> { new ValidationError(string.Format(GetFormatProvider(), Resources.YOU_CANT_WITHDRAW_MORE_THAN_BALANCE, GetBalance()), false) };
      }

      // null means no errors, the same convention the base result follows above.
      return null;
    }
  }
}
