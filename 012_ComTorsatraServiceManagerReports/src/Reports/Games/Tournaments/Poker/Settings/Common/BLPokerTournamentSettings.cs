/*
 * Poker-specific tournament setting built on the shared base setting. It reads the blind
 * structure, boost flag, inactive-player rule and bomb-pot settings from the transport object,
 * adds poker validation rules, and writes the same fields back when saving. The inactive-player
 * rule depends on Shootout: shootout tournaments use FinishRoundForInactivePlayers and others use
 * KickOutInactivePlayers, so only one of the two flags is read or written at a time.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class BLPokerTournamentSettings : BLBaseTournamentSetting, IPokerTournamentSetting
    {
        public BLPokerTournamentSettings(IServer server, TourneyTypes tourneyType)
            : base(TournamentType.Poker, tourneyType, server)
        {
        }

        public BLPokerTournamentSettings(TPokerTournamentSettings obj, IServer server)
            : base(obj, TournamentType.Poker, server)
        {
            BlindStructureId = TLConverterBase.GetBaseGUID(obj.blindId);
            BoostPoker = obj.boostPoker;

            // The branch depends on Shootout as it stands after the base constructor has run on
            // the same transport object.
            if (Shootout)
            {
                FinishRoundForInactivePlayers = obj.finishRoundForInactivePlayers;
            }
            else
            {
                KickOutInactivePlayers = obj.kickOutInactivePlayers;
            }

            // A missing bomb-pot block stays null rather than being converted.
            BombPotSettings = obj.bombPotSettings == null ? null : BombPotSettingsTransportConverter.Create(obj.bombPotSettings);
        }

        public bool BoostPoker { get; set; }

        public bool FinishRoundForInactivePlayers { get; set; }

        public bool KickOutInactivePlayers { get; set; }

        public BombPotSettings BombPotSettings { get; set; }

        /// <summary>
        /// Adds poker rules to the base error list. A shootout with boost is rejected only for
        /// SitAndGo and Regular types, so other types such as Windfall skip this check.
        /// </summary>
        public override ICollection<string> Verify()
        {
            var collection = base.Verify();

            if ((TourneyType == TourneyTypes.SitAndGo || TourneyType == TourneyTypes.Regular))
            {
                if (Shootout && BoostPoker)
                {
                    collection.Add(Properties.Resources.SHOOTOUT_TOURNAMENT_CANT_BE_BOOST);
                }
            }

            return collection;
        }

        protected override void VerifyMultiEntry(List<string> errors)
        {
            base.VerifyMultiEntry(errors);

            // This error is appended after the base multi-entry errors. It only fires when both
            // conditions hold: multi-entry alone or boost alone passes.
            if (EntryType.Equals(constants.TournamentEntryType.MultiEntry) && BoostPoker)
            {
                errors.Add(Properties.Resources.MULTY_ENTRY_TOURNAMENT_CANT_BE_BOOST);
            }
        }

        protected override TAbstractTournamentSettings CreateTournamentSetting()
        {
            TPokerTournamentSettings resultSettings = new TPokerTournamentSettings
            {
                blindId = TLConverter.PrepareGuid(BlindStructureId),
                boostPoker = BoostPoker
            };

            // The inactive-player flag is written only for Regular and SitAndGo. For other types
            // both transport fields keep their defaults, even though the constructor reads one of
            // them for every type.
            if (TourneyType == TourneyTypes.Regular || TourneyType == TourneyTypes.SitAndGo)
            {
                if (Shootout)
                {
                    resultSettings.finishRoundForInactivePlayers = FinishRoundForInactivePlayers;
                }
                else
                {
                    resultSettings.kickOutInactivePlayers = KickOutInactivePlayers;
                }
            }
            resultSettings.bombPotSettings = BombPotSettings == null ? null : BombPotSettingsTransportConverter.ConvertToTransport(BombPotSettings);

            return resultSettings;
        }
    }
}
