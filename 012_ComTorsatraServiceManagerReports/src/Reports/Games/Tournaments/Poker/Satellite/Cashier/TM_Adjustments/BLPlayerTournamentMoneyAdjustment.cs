/*
 * Player-level tournament money adjustment row that reuses every field and the transport-based
 * constructor of the general adjustment, and only changes the report caption.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    [ClassVersion("1.5"), Serializable()]
    class BLPlayerTournamentMoneyAdjustment : BLTournamentMoneyAdjustment
    {
        #region Constructors

        protected BLPlayerTournamentMoneyAdjustment()
        { }

        protected BLPlayerTournamentMoneyAdjustment(TTournamentMoneyAdjustment transport, IServer server)
            : base(transport, server)
        { }

        #endregion

        public override string GetCaption()
        {
            return "Player TM Adjustment";
        }

        public override string[] GetOrderProperties()
        {
            // The column order is the same as the general adjustment's and only the caption
            // differs, so a column change made in one class is not picked up by the other.
            return new string[] { nameof(Face), nameof(Date), nameof(Initiator), nameof(Type), nameof(ShortId), nameof(Player), nameof(Amount), nameof(Comment) };
        }
    }
}
