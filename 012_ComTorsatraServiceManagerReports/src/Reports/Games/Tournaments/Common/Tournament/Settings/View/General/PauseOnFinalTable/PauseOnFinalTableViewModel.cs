/*
 * Controls whether a tournament pauses at the final table, together with the message shown to
 * players during the pause. The text sits in a private property that is edited through a dialog.
 * When the option is checked, the text is loaded from the setting. Save writes the text with the
 * flag set, and Reset clears both the text and the flag.
 */
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.PauseOnFinalTable
{
    internal class PauseOnFinalTableViewModel : BaseTournamentSettingOptionViewModel
    {
        private const string CAPTION = "Message to players when tournament is paused";

        public PauseOnFinalTableViewModel(EditTextDialogService editTextDialogService) : base(TounamentSettingOptionType.PauseOnFinal)
        {
            EditTextDialogService = editTextDialogService;
            EditMessageCommand = new DelegateCommand(OnEditMessage);
        }

        private EditTextDialogService EditTextDialogService { get; }

        public ICommand EditMessageCommand { get; }

        private string DescriptionForPauseOnFinalTable { get; set; }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_PAUSING_START;

        private void OnEditMessage()
        {
            // The dialog opens with the current text; a null result leaves it as it was, while any
            // other string, including an empty one, replaces it.
            string message = EditTextDialogService.Show(CAPTION, 500, DescriptionForPauseOnFinalTable);
            if (message != null)
            {
                DescriptionForPauseOnFinalTable = message;
            }
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            // Clearing the text here means a fresh option saves a null message unless the dialog
            // is used first.
            DescriptionForPauseOnFinalTable = null;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.PauseOnFinalTable;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            // Runs only for a checked option, so an unchecked setting keeps whatever text
            // SetDefault left.
            DescriptionForPauseOnFinalTable = tournamentSetting.DescriptionForPauseOnFinalTable;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.PauseOnFinalTable = true;
            tournamentSetting.DescriptionForPauseOnFinalTable = DescriptionForPauseOnFinalTable;
        }

        protected override void Reset()
        {
            tournamentSetting.PauseOnFinalTable = false;
            tournamentSetting.DescriptionForPauseOnFinalTable = null;
        }
    }
}
