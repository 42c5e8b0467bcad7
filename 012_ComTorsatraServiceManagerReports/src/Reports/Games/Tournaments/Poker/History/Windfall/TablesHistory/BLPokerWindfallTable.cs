/*
 * Represents one table of a Windfall poker tournament in the tables history report, built by the
 * base class from a transport record and a server. It adds a Windfall column that reuses the
 * inherited Caption, and it sets the report caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory
{
    [ClassVersion("1.0")]
    class BLPokerWindfallTable : BLBasePokerTournamentTable
    {
        #region Constructors

        protected BLPokerWindfallTable(TPokerTournamentTable transport, IServer server)
            : base(transport, server)
        {
        }

        #endregion Constructors

        #region Properties

        [CommonCategory, DisplayText("Windfall")]
        public string WindfallName
        {
            get
            {
                // No separate name is stored here, so the Windfall column always shows the Caption
                // held by the base class.
                return Caption;
            }
        }

        #endregion Properties

        #region Public methods

        public override string GetCaption()
        {
            return "Windfall Tables";
        }

        public override string[] GetOrderProperties()
        {
            // The Windfall name comes first. nameof ties each entry to a real property, so a
            // rename keeps this list in step.
            return new string[] { nameof(WindfallName), nameof(Hands), nameof(StartDate), nameof(FinishDate) };
        }

        #endregion Public methods

        #region Protected constructor

        protected BLPokerWindfallTable() { }

        #endregion Protected constructor
    }
}
