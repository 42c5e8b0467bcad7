/*
 * Holds a tournament's registration options read from its transport object. These are the balance
 * and tournament-money buy-ins, the flags for which registration methods may be used, the faces
 * allowed to register with comp points, the comp-points buy-in options, the caption and the
 * starting stack. All values are set once in the constructor. When the transport leaves the two
 * collections null they are replaced with empty ones, so FacesWhichCanUseCompPointsRegistration
 * and CompPointsBuyIns never return null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    class BLPokerTournamentRegistrationInfo
    {
        private readonly Money balanceBuyIn;
        private readonly bool canUseBalanceRegistration;
        private readonly string[] facesWhichCanUseCompPointsRegistration;
        private readonly bool canUseTournamentMoneyRegistration;
        private readonly bool canUseTournamentTicketRegistration;
        private readonly ICollection<BLPokerTournamentCompPointsBuyIn> compPointsBuyIns;
        private readonly string tournamentCaption;
        private readonly Money tournamentMoneyBuyIn;
        /// <summary>
        /// The constructor is protected, so instances can only be created by this class or a class
        /// derived from it.
        /// </summary>
        protected BLPokerTournamentRegistrationInfo(TPokerTournamentRegistrationInfo pokerTournamentRegistrationInfo, IServer server)
        {
            balanceBuyIn = TLConverter.GetMoney(pokerTournamentRegistrationInfo.balanceBuyIn);
            canUseBalanceRegistration = pokerTournamentRegistrationInfo.canUseBalanceRegistration;
            // The array is exposed as ICollection<string>. Because an array has a fixed size,
            // calling Add or Remove through that interface throws NotSupportedException.
            facesWhichCanUseCompPointsRegistration = pokerTournamentRegistrationInfo.facesWhichCanUseCompPointsRegistration ?? new string[0];
            canUseTournamentMoneyRegistration = pokerTournamentRegistrationInfo.canUseTournamentMoneyRegistration;
            canUseTournamentTicketRegistration = pokerTournamentRegistrationInfo.canUseTournamentTicketRegistration;
            tournamentCaption = pokerTournamentRegistrationInfo.tournamentCaption;
            tournamentMoneyBuyIn = TLConverter.GetMoney(pokerTournamentRegistrationInfo.tournamentMoneyBuyIn);
            StartingStack = TLConverter.GetDecimal(pokerTournamentRegistrationInfo.startingStack);
            // Each transport buy-in becomes its own BLPokerTournamentCompPointsBuyIn, in the same
            // order. The result is a List, so it can be changed through the ICollection returned
            // by CompPointsBuyIns.
            compPointsBuyIns = pokerTournamentRegistrationInfo.compPointsBuyIns != null
                ? pokerTournamentRegistrationInfo.compPointsBuyIns.Select(compPointsBuyIn => new BLPokerTournamentCompPointsBuyIn(compPointsBuyIn)).ToList()
                : new List<BLPokerTournamentCompPointsBuyIn>();
        }

        public Money BalanceBuyIn
        {
            get { return balanceBuyIn; }
        }

        public bool CanUseBalanceRegistration
        {
            get { return canUseBalanceRegistration; }
        }

        public ICollection<string> FacesWhichCanUseCompPointsRegistration
        {
            get { return facesWhichCanUseCompPointsRegistration; }
        }

        public bool CanUseTournamentMoneyRegistration
        {
            get { return canUseTournamentMoneyRegistration; }
        }

        public bool CanUseTournamentTicketRegistration
        {
            get { return canUseTournamentTicketRegistration; }
        }

        public ICollection<BLPokerTournamentCompPointsBuyIn> CompPointsBuyIns
        {
            get { return compPointsBuyIns; }
        }

        public string TournamentCaption
        {
            get { return tournamentCaption; }
        }

        public Money TournamentMoneyBuyIn
        {
            get { return tournamentMoneyBuyIn; }
        }

        public decimal StartingStack { get; }
    }
}
