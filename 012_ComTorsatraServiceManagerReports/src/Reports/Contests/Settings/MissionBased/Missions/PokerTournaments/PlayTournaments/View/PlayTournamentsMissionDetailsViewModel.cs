/*
 * Backs the editor for a play-tournaments mission: a tournament count plus an optional player-must
 * condition with a place number. Init fills the condition list from the server dictionary and
 * preselects ReachPrizes. SetMission loads an existing mission into the properties and SaveMission
 * writes them back; each first lets the base class handle the tournaments filter rule. The place
 * number is stored and validated only when the condition is enabled and is TakePlace or ReachTop.
 * Validation reports a zero tournament count or a zero place.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.View
{
    class PlayTournamentsMissionDetailsViewModel : PokerTournamentsMissionDetailsViewModel<PlayTournamentsMission>
    {
        private int tournaments;
        private bool playerMustEnabled;
        private PlayTournamentsMissionPlayerMust selectedPlayerMust;
        private ObservableCollection<ItemViewModel<PlayTournamentsMissionPlayerMust>> playerMustItems;
        /// <summary>
        /// Number used by the TakePlace and ReachTop conditions; it maps to the mission's
        /// PlayerMustNumber.
        /// </summary>
        private int place;
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;

        public PlayTournamentsMissionDetailsViewModel( AccessRuleSingleSelectionViewModel tournamentsAccessRuleViewModel, BLSessionData sessionData, ServerDictionaries serverDictionaries )
            : base( tournamentsAccessRuleViewModel )
        {
            this.sessionData = sessionData;
            this.serverDictionaries = serverDictionaries;
        }

        public int Tournaments
        {
            get => tournaments;
            set => SetPropertyValue( ref tournaments, value );
        }

        public bool PlayerMustEnabled
        {
            get => playerMustEnabled;
            set
            {
                if( SetPropertyValue( ref playerMustEnabled, value ) )
                {
                    // Place is validated only while the condition is enabled, so its errors are
                    // cleared whenever this flag actually changes.
                    ClearErrors( nameof( Place ) );
                }
            }
        }

        public ObservableCollection<ItemViewModel<PlayTournamentsMissionPlayerMust>> PlayerMustItems
        {
            get => playerMustItems;
            private set => SetPropertyValue( ref playerMustItems, value );
        }

        public PlayTournamentsMissionPlayerMust SelectedPlayerMust
        {
            get => selectedPlayerMust;
            set => SetPropertyValue( ref selectedPlayerMust, value );
        }

        public int Place
        {
            get => place;
            set => SetPropertyValue( ref place, value );
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_PLAY_TOURNAMENTS_START;

        public override void Init( MissionBasedContestBean bean ) {
            base.Init( bean );

            // Dictionary entries are mapped to enum values through the server constants before
            // they are wrapped as combo items.
            var playerMustDictionary = new PlayTournamentsMissionPlayerMustEnumConverter( sessionData.Constants.PlayTournamentsMissionPlayerMust ).ConvertDictionary( serverDictionaries.GetDictionary( "DYID_PLAY_TOURNAMENTS_MISSION_PLAYER_MUST" ) );
            PlayerMustItems = ComboUtils.GetItemViewModels<PlayTournamentsMissionPlayerMust>( playerMustDictionary );
            // ReachPrizes is preselected so the combo holds a value even before a mission with a
            // condition is loaded.
            SelectedPlayerMust = PlayTournamentsMissionPlayerMust.ReachPrizes;
        }

        protected override PlayTournamentsMission CreateMission( IReadOnlyList<MissionName> names )
        {
            // Only the names and the tournament count go into the constructor; the condition, the
            // place and the filter rule are set by SaveMission.
            return new PlayTournamentsMission( names, Tournaments );
        }

        protected override void SetMission( PlayTournamentsMission mission )
        {
            base.SetMission( mission );
            Tournaments = mission.Tournaments;
            // PlayerMustEnabled is only ever switched on here; a mission without a condition
            // leaves the flag and the selection as they were.
            if( mission.PlayerMust.HasValue )
            {
                PlayerMustEnabled = true;
                SelectedPlayerMust = mission.PlayerMust.Value;
            }

            // Place is copied even when the mission has no condition.
            Place = mission.PlayerMustNumber;
        }

        protected override void SaveMission( PlayTournamentsMission mission )
        {
            base.SaveMission( mission );
            mission.Tournaments = Tournaments;
            if( PlayerMustEnabled )
            {
                mission.PlayerMust = SelectedPlayerMust;
                // Only TakePlace and ReachTop use a number; for any other condition
                // PlayerMustNumber keeps the value the mission already held.
                if( SelectedPlayerMust == PlayTournamentsMissionPlayerMust.TakePlace || SelectedPlayerMust == PlayTournamentsMissionPlayerMust.ReachTop )
                {
                    mission.PlayerMustNumber = Place;
                }
            }
            else
            {
                // Disabling clears both the condition and its number, so none of the condition
                // survives in the saved mission.
                mission.PlayerMust = null;
                mission.PlayerMustNumber = 0;
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty( string propertyName )
        {
            // Checks run per property name. A tournament count of 0 is rejected: Tournaments = 0
            // yields one VALUE_MUST_BE_POSITIVE error.
            if( propertyName == nameof( Tournaments ) &&
                Tournaments == 0 )
            {
                yield return new ValidationError( Resources.VALUE_MUST_BE_POSITIVE );
            }

            // Place is checked only while the condition is enabled and is TakePlace or ReachTop;
            // with ReachPrizes selected, Place = 0 passes.
            if( propertyName == nameof( Place ) && PlayerMustEnabled )
            {
                if( SelectedPlayerMust == PlayTournamentsMissionPlayerMust.TakePlace ||
                    SelectedPlayerMust == PlayTournamentsMissionPlayerMust.ReachTop )
                {
                    if( Place == 0 )
                    {
                        yield return new ValidationError( Resources.VALUE_MUST_BE_POSITIVE );
                    }
                }
            }
        }
    }
}
