/*
 * Editor for an accumulate-winnings mission that maps the shared MoneyValue and SelectedWallet
 * inputs to the mission's Wins amount. SetMission loads the inputs after the base class loads its
 * part. SaveMission writes the amount back after the base saves its part. CreateMission builds a
 * new mission from the inputs. The amount and wallet always travel together as one Money value.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings.View
{
    internal class AccumulateWinningsMissionDetailsViewModel : MinBetCasinoGameMissionDetailsViewModel<AccumulateWinningsMission>
    {
        public AccumulateWinningsMissionDetailsViewModel(MinDepositLimitViewModel minDepositLimitViewModel, 
            AccessRuleSingleSelectionViewModel gamesFilterViewModel, BLSessionData sessionData) 
            : base(minDepositLimitViewModel, gamesFilterViewModel, sessionData)
        {
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_ACCUMULATE_WINNINGS;

        protected override AccumulateWinningsMission CreateMission(IReadOnlyList<MissionName> names)
        {
            // Throws TorsatraException if MoneyValue is zero, because the Wins setter rejects
            // zero.
            return new AccumulateWinningsMission(names, new Money(MoneyValue, SelectedWallet));

        }

        protected override void SetMission(AccumulateWinningsMission mission)
        {
            base.SetMission(mission);
            var wins = mission.Wins;
            // For a zero amount the currently selected wallet is kept rather than replaced by the
            // one stored in the Money. The value is copied either way.
            if (!wins.IsZero)
            {
                SelectedWallet = wins.Wallet;
            }

            MoneyValue = wins.Value;
        }

        protected override void SaveMission(AccumulateWinningsMission mission)
        {
            base.SaveMission(mission);
            // The Wins setter rejects zero here too, so saving with a zero amount throws.
            mission.Wins = new Money(MoneyValue, SelectedWallet);
        }
    }
}
