/*
 * Edits a player's name and birthday, plus SSN and sex when those features are on. The constructor
 * checks the session features once and creates the SSN field and the sex list only when they are
 * enabled. Save checks the same flags, so disabled fields leave the player's stored values
 * untouched and the null SSN view model is never read. Names and birthday are plain
 * change-notifying properties with no verification flag, and all edits reach the player object
 * only on Save.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
    internal class PersonalInfoViewModel : BaseValidateViewModel
    {
        public PersonalInfoViewModel(PlayerPersonal player, SessionContext context)
        {
            this.player = player;
            this.context = context;

            // When the SSN feature is off, SsnViewModel stays null, so views and Save must check
            // this flag before using it.
            SsnFeatureEnabled = context.Features.Contains(FeatureKeys.SSN);
            if (SsnFeatureEnabled)
            {
                SsnViewModel = new VerifiableFieldViewModel("SSN", player.Ssn, player.SsnVerified, GetMask(EditMaskKeys.PersonSocialSecurityNumber));
            }
            NameMask = GetMask(EditMaskKeys.Name);
            
            FirstName = player.FirstName;
            LastName = player.LastName;
            // Takes the Date of the stored birthday, or null when the player has none.
            Birthday = player.Birthday?.Date;

            SexFeatureEnabled = context.Features.Contains(FeatureKeys.SEX);
            if (SexFeatureEnabled)
            {
                // The sex list comes from a session dictionary and is loaded only when the feature
                // is on; otherwise SexList and SexId stay null.
                var sexDictionary = context.Dictionaries.GetDictionary("DYID_PLAYER_SEXTYPE");
                SexList = ComboUtils.GetGuidItemViewModels(sexDictionary);
                SexId = player.SexId;
            }
        }

        public bool SsnFeatureEnabled { get; }

        public VerifiableFieldViewModel SsnViewModel { get; }

        public string NameMask { get; }

        public string FirstName
        {
            get => firstName;
            set => SetPropertyValue(ref firstName, value);
        }

        public string LastName
        {
            get => lastName;
            set => SetPropertyValue(ref lastName, value);
        }

        public DateTime? Birthday
        {
            get => birthday;
            set => SetPropertyValue(ref birthday, value);
        }

        public bool SexFeatureEnabled { get; }

        public ObservableCollection<GuidItemViewModel> SexList { get; }

        public BLBaseGUID SexId
        {
            get => sexId;
            set => SetPropertyValue(ref sexId, value);
        }

        public void Save()
        {
            if (SsnFeatureEnabled)
            {
                player.Ssn = SsnViewModel.Value;
                player.SsnVerified = SsnViewModel.IsVerified;
            }
            player.FirstName = FirstName;
            player.LastName = LastName;
            // Wraps the chosen date in a new BLBirthday; a cleared date stores null rather than an
            // empty birthday.
            player.Birthday = Birthday.HasValue ? new BLBirthday(Birthday.Value) : null;
            if (SexFeatureEnabled)
            {
                player.SexId = SexId;
            }
        }

        private string GetMask(EditMaskKeys key)
            => BLExpressionsValidityCheck.GetValidityData(key, context.Constants.ExpValCheck).RegExpMask;

        private readonly PlayerPersonal player;
        private readonly SessionContext context;
        private string firstName;
        private string lastName;
        private DateTime? birthday;
        private BLBaseGUID sexId;
    }
}
