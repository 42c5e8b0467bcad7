/*
 * Mutable holder for one tournament registration. It carries delegate hooks, tournament name and
 * type, which payment kinds are allowed, feature flags, buy-in amounts, registration types with
 * the selected one, and an optional starting stack. IsFreerollTournament is the only derived
 * value, computed from the Allow flags and the buy-ins.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class RegisterTournamentPlayerBean
    {
        /// <summary>
        /// Public delegate fields, not events: any holder can replace or invoke them, and they are
        /// null until assigned.
        /// </summary>
        public Action Save;
        public Action<BLPokerTournamentRegistrationCandidate> OnPlayerSelected;
        public Action<bool> OnLoad;
        public Action<bool> OnSave;

        public string TournamentName { get; set; }
        public string TournamentType { get; set; }

        /// <summary>
        /// The Allow flags and the FeatureEnabled flags are separate settings; nothing in this
        /// class combines them.
        /// </summary>
        public bool AllowCash { get; set; }
        public bool AllowTournamentMoney { get; set; }
        public bool AllowCompPoints { get; set; }
        public bool AllowTournamentTicket { get; set; }

        public bool TicketsFeatureEnabled { get; set; }
        public bool ComppointsFeatureEnabled { get; set; }
        public bool TournamentMoneyFeatureEnabled { get; set; }

        public IFormatProvider FormatProvider { get; set; }
        public Money BuyInCash { get; set; }
        public Money BuyInTournamentMoney { get; set; }
        public Money BuyInComppoints { get; set; }
        public BLTournamentRegistrationTypes TournamentRegistrationTypes { get; set; }
        public BLBaseGUID SelecetedRegistrationType { get; set; }
        public WalletAttribute TournamentMoneyType { get; set; }

        /// <summary>
        /// True only when at least one payment kind is allowed and all three buy-ins are zero. For
        /// example, AllowCash with all buy-ins 0 gives true, while no allowed kind gives false even
        /// at zero. The buy-ins are read only when an Allow flag is set, and must then be non-null.
        /// </summary>
        public bool IsFreerollTournament
        {
            get
            {
                return (AllowCash || AllowTournamentMoney || AllowCompPoints) &&
                       BuyInCash.Value == decimal.Zero && BuyInTournamentMoney.Value == decimal.Zero && BuyInComppoints.Value == decimal.Zero;
            }
        }

        public decimal? StartingStack { get; set; }
    }
}
