/*
 * Base class for the schedule type view models. Each registers for ScheduleTypeChangedMessage and
 * marks itself Selected only when the message carries its own Schedule instance. Edits run
 * ValueChangedCommand, which sends a RepeatScheduleChangedMessage stating whether the model has no
 * critical errors.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using DevExpress.Mvvm;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    internal abstract class ScheduleViewModel : BaseTournamentSettingViewModel
    {
        private readonly IMessenger messenger;
        private bool selected;

        public abstract string Caption { get; }

        protected ScheduleViewModel(IMessenger messenger)
        {
            this.messenger = messenger;

            this.Register<ScheduleTypeChangedMessage>(messenger, OnTypeChanged);
            ValueChangedCommand = new DelegateCommand(OnValueChanged);
        }

        public override void Load(Poker.Settings.Common.TournamentSettingsBean bean)
        {
            base.Load(bean);
            // Schedule editing follows the bean's schedule-specific read-only flag.
            IsReadOnly = bean.IsScheduleSettingsReadOnly;
        }

        public BLBaseSchedule Schedule { get; protected set; }

        public bool Selected
        {
            get => selected;
            set => SetPropertyValue(ref selected, value);
        }

        public ICommand ValueChangedCommand { get; }

        private void OnTypeChanged(ScheduleTypeChangedMessage message)
        {
            // This compares references, so an equal but distinct schedule object leaves this model
            // unselected.
            Selected = ReferenceEquals(message.Schedule, Schedule);
        }

        protected void OnValueChanged()
        {
            messenger.Send(new RepeatScheduleChangedMessage(!HasCriticalErrors));
        }
    }
}
