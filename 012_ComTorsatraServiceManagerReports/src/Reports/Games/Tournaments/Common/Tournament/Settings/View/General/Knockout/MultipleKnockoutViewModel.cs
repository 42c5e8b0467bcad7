/*
 * Multiple-knockout variant of the knockout option, plus the message type it uses to announce its
 * check state. It listens for single-knockout and shootout checked messages and passes both to the
 * base OnOptionCheckedMessage handler. When toggled, it sends its own
 * MultipleKnockoutCheckedMessage, which SingleKnockoutViewModel subscribes to. It counts as
 * checked when the setting's KnockoutType equals the bean's Multiple type, and it saves the
 * percent under that type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using DevExpress.Mvvm;
using IMessenger = DevExpress.Mvvm.IMessenger;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout
{
    internal class MultipleKnockoutCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public MultipleKnockoutCheckedMessage(bool optionChecked)
            : base(TounamentSettingOptionType.MultipleKnockout, optionChecked)
        {
        }
    }

    internal class MultipleKnockoutViewModel : KnockoutViewModel
    {
        #region Members

        private readonly IMessenger messenger;

        #endregion

        #region Constructor

        public MultipleKnockoutViewModel(IMessenger messenger)
            : base(TounamentSettingOptionType.MultipleKnockout)
        {
            this.messenger = messenger;

            // Both message types go to the same base handler, so a single-knockout or shootout
            // check reaches this option the same way.
            messenger.Register<SingleKnockoutCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
        }

        #endregion

        #region protected methods

        protected override void OnCheckOption(bool optionChecked)
        {
            // Sends OptionChecked, not the parameter; SingleKnockoutViewModel is registered for
            // this message, so the two knockout options hear each other.
            messenger.Send(new MultipleKnockoutCheckedMessage(OptionChecked));
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.KnockoutType.Equals(bean.KnockoutTypes.Multiple);
        }

        protected override void SaveInternal()
        {
            // Saving stores the knockout type together with the percent, so the saved type is what
            // CalcCheckOption compares on the next load.
            tournamentSetting.SetKnockoutPercent(bean.KnockoutTypes.Multiple, KnockoutPercent);
        }

        #endregion
    }
}
