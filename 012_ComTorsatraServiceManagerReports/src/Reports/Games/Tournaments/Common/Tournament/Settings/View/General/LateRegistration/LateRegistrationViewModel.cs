using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.General.CustomExceptions;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using IMessenger = DevExpress.Mvvm.IMessenger;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistration
{
    /// <summary>
    /// Broadcast when late registration is toggled.
    /// </summary>
    internal class LateRegistrationCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public LateRegistrationCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.LateRegistration,
            optionChecked)
        {
        }
    }

    /// <summary>
    /// Derives from the checked message so that handlers for the checked message can also receive
    /// type changes, which carry the chosen late registration type as well.
    /// </summary>
    internal class LateRegistrationTypeChangedMessage : LateRegistrationCheckedMessage
    {
        public LateRegistrationTypeChangedMessage(BLBaseGUID lateRegistrationType, bool optionChecked) : base(
            optionChecked)
        {
            LateRegistrationType = lateRegistrationType;
        }

        public BLBaseGUID LateRegistrationType { get; }
    }
}
