/*
 * Editor for Kick Players missions that keeps the kickout count and a single-event flag as
 * bindable properties, while the base class handles the tournaments filter. Values flow from the
 * mission into the editor in SetMission and back in SaveMission, each time after the base class
 * has done its part. SingleEvent maps to the mission's InSingleEvent.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.View
{
    using System.Collections.Generic;
    using Helpers;
    using UIComponents.WPF.Validation;
    using Users.Common.Rules;
    using PokerTournaments.View;
    using Name;
    using Properties;

    internal class KickPlayersMissionDetailsViewModel :
        PokerTournamentsMissionDetailsViewModel<KickPlayersMission>
    {
        private int kickouts;
        private bool singleEvent;

        public KickPlayersMissionDetailsViewModel(
            AccessRuleSingleSelectionViewModel tournamentsAccessRuleViewModel)
            : base(tournamentsAccessRuleViewModel)
        {
        }

        public int Kickouts
        {
            get => kickouts;
            set => SetPropertyValue(ref kickouts, value);
        }

        public bool SingleEvent
        {
            get => singleEvent;
            set => SetPropertyValue(ref singleEvent, value);
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_KICK_PLAYERS_START;

        protected override KickPlayersMission CreateMission(IReadOnlyList<MissionName> names)
        {
            // A Kickouts value of zero makes the mission constructor throw. That is the same case
            // ValidateProperty reports.
            return new KickPlayersMission(names, Kickouts);
        }

        protected override void SetMission(KickPlayersMission mission)
        {
            base.SetMission(mission);

            Kickouts = mission.Kickouts;
            SingleEvent = mission.InSingleEvent;
        }

        protected override void SaveMission(KickPlayersMission mission)
        {
            base.SaveMission(mission);

            // Assigning zero here also throws in the mission's setter.
            mission.Kickouts = Kickouts;
            mission.InSingleEvent = SingleEvent;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Reports only zero, which is the one value the mission rejects.
            if (propertyName == nameof(Kickouts) && Kickouts == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }
        }
    }
}
