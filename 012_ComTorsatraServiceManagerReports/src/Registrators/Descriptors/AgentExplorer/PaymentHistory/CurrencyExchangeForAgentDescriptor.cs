/*
 * Describes the agent wallets exchanges report: BLCurrencyExchangeForAgent rows loaded with
 * GET_AGENT_CURRENCY_EXCHANGES and filtered by CurrencyExchangeForAgentReportFilter. It declares
 * no actions of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    /// <summary>
    /// Every override sits in a single region and returns a constant; the permission name is passed
    /// as a one-element array.
    /// </summary>
    public class CurrencyExchangeForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden members

        public override string Title
        {
            get { return "Wallets exchanges"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_CURRENCY_EXCHANGES; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLCurrencyExchangeForAgent); }
        }

        public override Type FilterReportType
        {
            get { return typeof(CurrencyExchangeForAgentReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent wallets exchanges (Agent Explorer)" });
            }
        }

        #endregion
    }
}
