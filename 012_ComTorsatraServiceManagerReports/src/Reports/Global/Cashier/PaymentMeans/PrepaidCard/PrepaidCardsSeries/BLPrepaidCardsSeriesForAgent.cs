/*
 * Shows the same prepaid card series data as its base class, but puts the agent login column
 * first. Both constructors only hand off to the base class, and the column order is the only
 * change.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries
{
    // ReSharper disable InheritdocConsiderUsage
    [Serializable]
    [ClassVersion("1.2")]
    class BLPrepaidCardsSeriesForAgent : BLPrepaidCardsSeries
    {
        protected BLPrepaidCardsSeriesForAgent(TPrepaidCardsSeries transport, IServer server) : base(transport, server)
        {
        }

        protected BLPrepaidCardsSeriesForAgent()
        {
        }

        /// <summary>
        /// Matches the base order with AgentLogin added in front.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "AgentLogin",
                       "CreationDate",
                       "CardSeries",
                       "NominalPrice",
                       "CardsInSeries",
                       "InactiveCards",
                       "ActiveCards",
                       "UtilizedCards",
                       "CancelledCards"
                   };
        }
    }
}
