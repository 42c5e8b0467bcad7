/*
 * Single-knockout variant of the knockout option, plus the message it uses to announce its check
 * state. Its only subscription is to MultipleKnockoutCheckedMessage, which goes to the base
 * OnOptionCheckedMessage handler. When toggled, it sends a SingleKnockoutCheckedMessage, which
 * MultipleKnockoutViewModel listens to. It counts as checked when the stored KnockoutType equals
 * the bean's Single type, and it saves the percent under that type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Mvvm;
using IMessenger = DevExpress.Mvvm.IMessenger;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout
{
    internal class SingleKnockoutCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public SingleKnockoutCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.SingleKnockout,
            optionChecked)
        {
        }
    }

    internal class SingleKnockoutViewModel : KnockoutViewModel
    {
        #region Members

        private readonly IMessenger messenger;

        #endregion

        #region Constructor

        public SingleKnockoutViewModel(IMessenger messenger)
            : base(TounamentSettingOptionType.SingleKnockout)
        {
            this.messenger = messenger;
            // Unlike the multiple variant, it does not subscribe to shootout messages.
            messenger.Register<MultipleKnockoutCheckedMessage>(this, OnOptionCheckedMessage);
        }

        #endregion

        #region protected methods

        protected override void OnCheckOption(bool optionChecked)
        {
            // Sends OptionChecked rather than the parameter; MultipleKnockoutViewModel is
            // registered for this message type.
            messenger.Send(new SingleKnockoutCheckedMessage(OptionChecked));
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.KnockoutType.Equals(bean.KnockoutTypes.Single);
        }

        protected override void SaveInternal()
        {
            // Saving writes the Single type with the percent, which CalcCheckOption then matches
            // on reload.
            tournamentSetting.SetKnockoutPercent(bean.KnockoutTypes.Single, KnockoutPercent);
        }

        #endregion
    }
}
