/*
 * Shows a simulator strategy's balance row using BLAccPlayerBalance without changes to its data.
 * It only relabels three inherited money properties as Incomings, Outgoings and Turnover, and sets
 * its own caption and column order.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.PlayersBalance;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.Summary
{
  [Serializable]
  [ClassVersion("1.2")]
  class BLSimulatorStrategyBalance : BLAccPlayerBalance
  {
    [DisplayText("Incomings")]
    public new Money PeriodRevenue
    {
      get
      {
        return base.PeriodRevenue;
      }
    }

    [DisplayText("Outgoings")]
    public new Money PeriodExpense
    {
      get
      {
        return base.PeriodExpense;
      }
    }

    [DisplayText("Turnover")]
    public new Money TotalTurnover
    {
      get
      {
        return base.TotalTurnover;
      }
    }

    //reflect
    protected BLSimulatorStrategyBalance()
    {
    }

    protected BLSimulatorStrategyBalance(TAccBalanceRow balance, IServer server) : base(balance, server)
    {
    }

    public override string GetCaption()
    {
      return "Simulator Strategy Balance";
    }

    /// <summary>
    /// Properties order.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      // OperationType, OpeningBalance and ClosingBalance are inherited unchanged. Only the three
      // middle entries refer to the relabelled properties.
      return new string[]
      {
        "OperationType",
        "OpeningBalance",
        "PeriodRevenue",
        "PeriodExpense",
        "TotalTurnover",
        "ClosingBalance"
      };
    }
  }
}
