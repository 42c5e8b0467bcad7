/*
 * Turns one private-table setting received from the server into a report row whose displayed
 * properties mostly pair a value with a visibility flag. The constructor reads the transport once.
 * It resolves wallet GUIDs to currency codes and game-type GUIDs to names through SessionData. It
 * sets IsTurkishPoker early because that flag decides how stakes are built here and how
 * StakesAntePropertyDescriptor formats them later. GetOrderProperties gives the column order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables
{
    [ClassVersion("1.3")]
    internal class BLPokerPrivateTablesSetting : BLReportBase
    {
        /// <summary>
        /// Seats, Currencies and Stakes stay null when their transport field is null; the other
        /// ValueVisible properties are always built.
        /// </summary>
        public BLPokerPrivateTablesSetting(TPokerPrivateTablesSetting transport, IServer server) : base(transport, server)
        {
            // ToList copies the array, so the stored seats do not follow later changes to the
            // transport array.
            IReadOnlyList<int> seats = transport.seats?.ToList();
            if (seats != null)
                Seats = new ValueVisible<IReadOnlyList<int>>(seats, transport.seatsVisible);

            IReadOnlyList<BLBaseGUID> currenciesIds = TLConverterBase.GetGUIDsList(transport.walletTypes);
            if (currenciesIds != null)
            {
                // One lookup per wallet GUID, so the order, length and duplicates of the transport
                // list are kept.
                IReadOnlyList<string> currencies = currenciesIds.Select(walletId => SessionData.GetWalletCurrencyCode(walletId)).ToList();
                Currencies = new ValueVisible<IReadOnlyList<string>>(currencies, transport.walletTypesVisible);
            }

            IReadOnlyList<BLBaseGUID> gameTypes = TLConverterBase.GetGUIDsList(transport.gameTypes);
            // Filtering the game-type map instead of mapping the GUIDs has three effects: names
            // follow the map's order, unknown GUIDs are dropped and repeats count once. A null
            // GUID list gives an empty name list rather than a null Games.
            var gameTypesFiltered = SessionData.GamesConfig.PokerGameTypesDictionary
                .Where(item => gameTypes != null && gameTypes.Contains(item.Key))
                .Select(item => item.Value);
            IReadOnlyList<string> gameTypesList = gameTypesFiltered.ToList();
            Games = new ValueVisible<GamesLimits>(new GamesLimits(gameTypesList, transport.limits), transport.limitsVisible);
            // Set before GetStakes, which needs it; one Turkish entry among several game types
            // switches the whole row to ante mode.
            IsTurkishPoker = gameTypes != null && gameTypes.Contains(Constants.ClubGameTypes.Turkish);

            IReadOnlyList<Stakes> antes = GetStakes(transport.stakes, transport.ante, IsTurkishPoker);
            if (antes != null)
                Stakes = new ValueVisible<IReadOnlyList<Stakes>>(antes, IsTurkishPoker || transport.stakesVisible);

            // Missing timeouts become 0, which the timeouts descriptor drops from the text.
            var actionTimeout = new PokerPrivateTablesSettingActionTimeouts(transport.hyperTurboActionTimeout ?? 0,
                transport.turboActionTimeout ?? 0, transport.regularActionTimeout ?? 0);
            ActionTimeout = new ValueVisible<PokerPrivateTablesSettingActionTimeouts>(actionTimeout, transport.actionTimeoutsVisible);

            PasswordProtection = transport.passwordProtection;
            DisconnectionProtection = transport.disconnectionProtection;

            UacRuleGuid = TLConverterBase.GetBaseGUID(transport.uacRuleGuid);
            // Visible here means the GUID is null or empty; the properties descriptor strikes such
            // a name through instead of greying it.
            UacRule = new ValueVisible<string>(transport.uacRule, UacRuleGuid == null || UacRuleGuid.IsEmpty);

            RakeStructureGuid = TLConverterBase.GetBaseGUID(transport.rakeStructureGuid);
            RakeStructure = new ValueVisible<string>(transport.rakeStructureName, RakeStructureGuid == null || RakeStructureGuid.IsEmpty);
        }

        /// <summary>
        /// Example: Turkish with antes [10, 50] yields two ante-only Stakes; otherwise each
        /// low/high pair yields one Stakes. A null source array returns null, which leaves Stakes
        /// unset.
        /// </summary>
        private static IReadOnlyList<Stakes> GetStakes(TStakes[] stakes, TChips[] antes, bool isTurkishPoker)
        {
            if (isTurkishPoker)
            {
                if (antes == null)
                    return null;

                return antes.Select(stake => new Stakes(new Chips(stake))).ToList();
            }

            if (stakes == null)
                return null;

            return stakes.Select(stake => new Stakes(new Chips(stake.lowStake), new Chips(stake.highStake))).ToList();
        }

        [CommonCategory]
        [DisplayText("Games")]
        public ValueVisible<GamesLimits> Games { get; }

        [CommonCategory]
        [DisplayText("Currencies")]
        public ValueVisible<IReadOnlyList<string>> Currencies { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public ValueVisible<IReadOnlyList<int>> Seats { get; }

        [CommonCategory]
        [DisplayText("Stakes - Ante")]
        public ValueVisible<IReadOnlyList<Stakes>> Stakes { get; }

        [CommonCategory]
        [DisplayText("Rake structure")]
        public ValueVisible<string> RakeStructure { get; }

        [CommonCategory]
        [DisplayText("Action timeout, sec")]
        public ValueVisible<PokerPrivateTablesSettingActionTimeouts> ActionTimeout { get; }

        [CommonCategory]
        [DisplayText("UAC rule")]
        public ValueVisible<string> UacRule { get; }

        [CommonCategory]
        [DisplayText("Password")]
        public bool? PasswordProtection { get; }

        [CommonCategory]
        [DisplayText("Disconnection protection")]
        public bool? DisconnectionProtection { get; }

        public BLBaseGUID RakeStructureGuid { get; }
        public BLBaseGUID UacRuleGuid { get; }

        /// <summary>
        /// Must agree with how GetStakes built the list, since the stakes descriptor reads this
        /// flag to pick ante or low/high formatting.
        /// </summary>
        public bool IsTurkishPoker { get; }

        public override string GetCaption()
        {
            return "Private Table Setting";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Games),
                nameof(Currencies),
                nameof(Seats),
                nameof(Stakes),
                nameof(RakeStructure),
                nameof(ActionTimeout),
                nameof(UacRule),
                nameof(PasswordProtection),
                nameof(DisconnectionProtection)
            };
        }

        protected BLPokerPrivateTablesSetting()
        {

        }
    }

    /// <summary>
    /// One timeout per table speed; the descriptor prints each with an s suffix and treats 0 as not
    /// set.
    /// </summary>
    public class PokerPrivateTablesSettingActionTimeouts
    {
        public PokerPrivateTablesSettingActionTimeouts(long hyperTurbo, long turbo, long regular)
        {
            HyperTurbo = hyperTurbo;
            Turbo = turbo;
            Regular = regular;
        }

        public long HyperTurbo { get; }

        public long Turbo { get; }

        public long Regular { get; }
    }

    /// <summary>
    /// Game names and the limits text travel together so one formatter can print both, greying only
    /// the limits when hidden.
    /// </summary>
    public class GamesLimits
    {
        public GamesLimits(IReadOnlyList<string> gameTypes, string limits)
        {
            GameTypes = gameTypes;
            Limits = limits;
        }

        public IReadOnlyList<string> GameTypes { get; }
        public string Limits { get; }
    }
}
