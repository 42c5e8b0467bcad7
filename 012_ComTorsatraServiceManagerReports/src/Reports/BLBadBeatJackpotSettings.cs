/*
 * Holds the bad beat jackpot rules: share percentages, pot part, fees, minimum players, rake,
 * combination, game type, and a payout entry per wallet type. Both constructors end by calling
 * AddPayoutsByTableStakes. That call adds a default payout for each general wallet type in the
 * server's session data that has none yet. CreateTransport writes every property into a
 * TBadBeatJackpotSettings, turning the payout dictionary's values into an array.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        internal class BLBadBeatJackpotSettings : BLAbstractJackpotSettings
        {
            #region Constructors

            /// <summary>
            /// Defaults for a new jackpot; MinCombination and PocketCardsInTop3ofFullHouse are not
            /// assigned here, and DifferPayoutsByTableStake stays false.
            /// </summary>
            public BLBadBeatJackpotSettings(IServer server)
            {
                BadBeatHandPercent = 0.01;
                WinnerHandPercent = 0.01;
                RestPlayersPercent = 0.01;
                OtherPlayersPercent = 0.00;
                HouseRevenuePercent = 0.00;
                PotPart = new Money(0.02m);
                FeePerPotPart = new Money(0.01m);
                MaxFee = new Money(0.01m);
                MinActivePlayers = 2;
                MinRake = new Money();
                PayoutsByTableStakes = new Dictionary<BLBaseGUID, BLBadBeatJackpotPayoutByTableStake>();
                // The dictionary must exist before this call, which fills it with one default
                // entry per general wallet type.
                AddPayoutsByTableStakes(server);
                Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLClubGameTypes gameTypes = GetSessionData(server).Constants.ClubGameTypes;
                // The game type defaults to the Texas Hold'em entry of the server's club game type
                // constants.
                GameType = gameTypes.TexasHoldem;
            }

            public BLBadBeatJackpotSettings(TBadBeatJackpotSettings transport, IServer server)
            {
                // Every scalar setting is copied straight from the transport; amounts and GUIDs go
                // through the TLConverter and TLConverterBase helpers.
                BadBeatHandPercent = transport.badBeatHandPercent;
                FeePerPotPart = TLConverter.GetMoney(transport.feePerPotPart);
                HouseRevenuePercent = transport.houseRevenuePercent;
                MaxFee = TLConverter.GetMoney(transport.maxFee);
                MinActivePlayers = transport.minActivePlayers;
                MinCombination = TLConverterBase.GetBaseGUID(transport.minCombination);
                PocketCardsInTop3ofFullHouse = transport.pocketCardsInTop3ofFullHouse;
                MinRake = TLConverter.GetMoney(transport.minRake);
                PotPart = TLConverter.GetMoney(transport.potPart);
                RestPlayersPercent = transport.restPlayersPercent;
                OtherPlayersPercent = transport.otherBbjTablePlayersPercent;
                WinnerHandPercent = transport.winnerHandPercent;
                DifferPayoutsByTableStake = transport.differPayoutsByTableStake;
                PayoutsByTableStakes = new Dictionary<BLBaseGUID, BLBadBeatJackpotPayoutByTableStake>();

                // A null or empty payout array leaves the dictionary empty until the fill step
                // below.
                if (transport.payoutsByTableStakes != null && transport.payoutsByTableStakes.Any())
                {
                    foreach (TBadBeatJackpotPayoutByTableStake t in transport.payoutsByTableStakes)
                    {
                        BLBadBeatJackpotPayoutByTableStake item = new BLBadBeatJackpotPayoutByTableStake(t);
                        // Entries are keyed by each item's wallet type; Dictionary.Add throws
                        // ArgumentException if two transport items share one.
                        PayoutsByTableStakes.Add(item.WalletType, item);
                    }
                }

                // Runs after the transport items so that their entries win: with transport payouts
                // for wallet A and general wallet types A and B, A keeps the received entry and
                // only B gets a new default one.
                AddPayoutsByTableStakes(server);
                GameType = TLConverterBase.GetBaseGUID(transport.gameType);
            }

            #endregion Constructors

            #region Methods

            private static BLSessionData GetSessionData(IServer server)
            {
                return SessionDataCache.Instance[server];
            }

            private void AddPayoutsByTableStakes(IServer server)
            {
                // Only the general wallet types are used; types already present are skipped, so
                // repeated calls never add a type twice.
                foreach (BLBaseGUID walletType in GetSessionData(server).GetWalletTypes(WalletAttributes.General).Keys)
                {
                    if (!PayoutsByTableStakes.ContainsKey(walletType))
                    {
                        PayoutsByTableStakes.Add(walletType, new BLBadBeatJackpotPayoutByTableStake(walletType));
                    }
                }
            }

            #endregion Methods

            #region Properties

            public double BadBeatHandPercent { get; set; }

            public Money FeePerPotPart { get; set; }

            public double HouseRevenuePercent { get; set; }

            public Money MaxFee { get; set; }

            public int MinActivePlayers { get; set; }

            public BLBaseGUID MinCombination { get; set; }

            public Money MinRake { get; set; }

            public Money PotPart { get; set; }

            public double RestPlayersPercent { get; set; }

            public double OtherPlayersPercent { get; set; }

            public double WinnerHandPercent { get; set; }

            public bool DifferPayoutsByTableStake { get; set; }

            /// <summary>
            /// Getter only: each constructor creates the dictionary, and callers change its
            /// contents in place.
            /// </summary>
            public IDictionary<BLBaseGUID, BLBadBeatJackpotPayoutByTableStake> PayoutsByTableStakes { get; }
            public BLBaseGUID GameType { get; set; }
            public bool PocketCardsInTop3ofFullHouse { get; set; }

            #region ITransportable<TAbstractJackpotSettings> Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TAbstractJackpotSettings.</returns>
            public override TAbstractJackpotSettings CreateTransport()
            {
                // Returned through the abstract type; the payouts array follows the dictionary's
                // enumeration order, not any wallet sort.
                return new TBadBeatJackpotSettings
                {
                    badBeatHandPercent = BadBeatHandPercent,
                    feePerPotPart = TLConverter.PrepareMoney(FeePerPotPart),
                    houseRevenuePercent = HouseRevenuePercent,
                    maxFee = TLConverter.PrepareMoney(MaxFee),
                    minActivePlayers = MinActivePlayers,
                    minCombination = TLConverter.PrepareGuid(MinCombination),
                    minRake = TLConverter.PrepareMoney(MinRake),
                    potPart = TLConverter.PrepareMoney(PotPart),
                    restPlayersPercent = RestPlayersPercent,
                    otherBbjTablePlayersPercent = OtherPlayersPercent,
                    winnerHandPercent = WinnerHandPercent,
                    differPayoutsByTableStake = DifferPayoutsByTableStake,
                    payoutsByTableStakes =
                        TLConverter.PrepareBizObjectListToTransportArray<TBadBeatJackpotPayoutByTableStake,
                            BLBadBeatJackpotPayoutByTableStake>(PayoutsByTableStakes.Values),
                    gameType = TLConverter.PrepareGuid(GameType),
                    pocketCardsInTop3ofFullHouse = PocketCardsInTop3ofFullHouse
                };
            }

            #endregion

            #endregion Properties
        }
    }
}
