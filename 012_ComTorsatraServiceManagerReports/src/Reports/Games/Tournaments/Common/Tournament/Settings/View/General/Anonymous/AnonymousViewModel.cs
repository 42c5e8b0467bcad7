/*
 * Edits the anonymous-tournament option and its two sub-options, which reveal nicknames at the
 * final table or when a place is taken. The option's check state comes from the stored Anonymous
 * flag, and unchecking it clears both sub-options. SaveInternal writes the option as enabled with
 * the current sub-option values, and Reset writes everything as false.
 */
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Anonymous
{
    class AnonymousViewModel : BaseTournamentSettingOptionViewModel
    {
        public AnonymousViewModel() : base(TounamentSettingOptionType.Anonymous)
        {
        }

        private bool revealNicknamesOnFinalTable;
        public bool RevealNicknamesOnFinalTable
        {
            get => revealNicknamesOnFinalTable;
            set => SetPropertyValue(nameof(RevealNicknamesOnFinalTable), ref revealNicknamesOnFinalTable, value);
        }

        private bool revealNicknamesWhenPlaceIsTaken;

        public bool RevealNicknamesWhenPlaceIsTaken
        {
            get => revealNicknamesWhenPlaceIsTaken;
            set => SetPropertyValue(nameof(RevealNicknamesWhenPlaceIsTaken), ref revealNicknamesWhenPlaceIsTaken, value);
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            RevealNicknamesOnFinalTable = false;
            RevealNicknamesWhenPlaceIsTaken = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting) => tournamentSetting.Anonymous;

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            RevealNicknamesOnFinalTable = tournamentSetting.RevealNicknamesOnFinalTable;
            RevealNicknamesWhenPlaceIsTaken = tournamentSetting.RevealNicknamesWhenPlaceIsTaken;
        }

        /// <summary>
        /// Anonymous is written as true rather than from OptionChecked; Reset is the path that
        /// writes false.
        /// </summary>
        protected override void SaveInternal()
        {
            tournamentSetting.Anonymous = true;
            tournamentSetting.RevealNicknamesOnFinalTable = RevealNicknamesOnFinalTable;
            tournamentSetting.RevealNicknamesWhenPlaceIsTaken = RevealNicknamesWhenPlaceIsTaken;
        }

        protected override void Reset()
        {
            tournamentSetting.Anonymous = false;
            tournamentSetting.RevealNicknamesOnFinalTable = false;
            tournamentSetting.RevealNicknamesWhenPlaceIsTaken = false;
        }

        /// <summary>
        /// Unchecking clears both reveal flags so they are not kept while the option is off;
        /// checking leaves them as they are.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            if(!optionChecked)
            {
                RevealNicknamesOnFinalTable = false;
                RevealNicknamesWhenPlaceIsTaken = false;
            }
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_ANONYMOUS_START;
    }
}
