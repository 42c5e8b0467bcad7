/*
 * Pairs the participant-notification view with a view model that edits whether tournament
 * participants get a reminder and how long beforehand. Init splits RemindParticipantsPeriod into a
 * number and a unit, Save joins them back into a TimeSpan, and Load supplies the unit choices from
 * PeriodTypesConverter. A command opens the reminder message template named by the loaded bean.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using DevExpress.XtraEditors.DXErrorProvider;
using ValidationError = Com.Torsatra.ServiceManager.UIComponents.WPF.Validation.ValidationError;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Notification
{
    /// <summary>
    /// Interaction logic for NotifyParticipantsView.xaml
    /// </summary>
    public partial class NotifyParticipantsView : UserControl
    {
        public NotifyParticipantsView()
        {
            InitializeComponent();
        }
    }

    internal class NotifyParticipantsViewModel : BaseTournamentSettingViewModel
    {
        private readonly MessageTemplateNavigationService messageTemplateNavigationService;

        public System.Windows.Input.ICommand EditParticipationTemplateCommand { get; }

        public NotifyParticipantsViewModel(MessageTemplateNavigationService messageTemplateNavigationService)
        {
            this.messageTemplateNavigationService = messageTemplateNavigationService;
            EditParticipationTemplateCommand = new DelegateCommand(OnEditParticipationTemplate);
        }

        private void OnEditParticipationTemplate()
        {
            // Reads the id when the command runs, from the bean held by the base class, so Load
            // must come first.
            var templateId = bean.TournamentParticipationReminderTemplateId;
            messageTemplateNavigationService.Open(templateId);
        }

        private ObservableCollection<ItemViewModel<PeriodType>> periodTypeList;
        public ObservableCollection<ItemViewModel<PeriodType>> PeriodTypeList
        {
            get => periodTypeList;
            set { SetPropertyValue(ref periodTypeList, value); }
        }

        private PeriodType? notifyParticipantsPeriodType;
        public PeriodType? NotifyParticipantsPeriodType
        {
            get => notifyParticipantsPeriodType;
            set
            {
                SetPropertyValue(ref notifyParticipantsPeriodType, value);
            }
        }

        private bool notifyParticipants;
        public bool NotifyParticipants 
        {
            get => notifyParticipants;
            set
            {
                SetPropertyValue(ref notifyParticipants, value);
                // The period rule depends on this flag, so the value is re-validated here: turning
                // reminders off clears a zero-value error, and turning them on can raise it.
                Validate(nameof(NotifyParticipantsPeriodValue));
            }
        }

        private int notifyParticipantsPeriodValue;
        public int NotifyParticipantsPeriodValue
        {
            get => notifyParticipantsPeriodValue;
            set
            {
                SetPropertyValue(ref notifyParticipantsPeriodValue, value);
            }
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            // The unit list is rebuilt from PeriodTypesConverter.MinuteHourDictionary on each
            // Load.
            PeriodTypeList = ComboUtils.GetItemViewModels(PeriodTypesConverter.MinuteHourDictionary);
        }

        public override void SetDefault()
        {
            // The default is one minute, and Init keeps it when reminders are off.
            NotifyParticipantsPeriodValue = 1;
            NotifyParticipantsPeriodType = PeriodType.Minute;
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            NotifyParticipants = tournamentSetting.RemindParticipants;

            // A disabled reminder is not parsed, so the value and unit keep what they held before.
            if(NotifyParticipants)
            {
                var parsedPeriod = PeriodTypesConverter.ParsePeriod(tournamentSetting.RemindParticipantsPeriod);
                NotifyParticipantsPeriodValue = parsedPeriod.Item1;
                NotifyParticipantsPeriodType = parsedPeriod.Item2;
            }
        }

        public override void Save()
        {
            tournamentSetting.RemindParticipants = NotifyParticipants;
            if(NotifyParticipants)
            {
                // If no unit is selected, the period is stored as zero even though reminders stay
                // on.
                tournamentSetting.RemindParticipantsPeriod = NotifyParticipantsPeriodType.HasValue
                                                                 ? PeriodTypesConverter.GetPeriod(NotifyParticipantsPeriodValue, NotifyParticipantsPeriodType.Value)
                                                                 : TimeSpan.Zero;
            }
            else
            {
                // A disabled reminder always stores a zero period, whatever the view shows.
                tournamentSetting.RemindParticipantsPeriod = TimeSpan.Zero;
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only zero is rejected, and only while reminders are on.
            if(propertyName == nameof(NotifyParticipantsPeriodValue) && NotifyParticipants && NotifyParticipantsPeriodValue == 0)
            {
                yield return new ValidationError("Must be positive");
            }
        }
    }
}
