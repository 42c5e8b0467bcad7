/*
 * Dialog for composing, scheduling and viewing a player notification. It lays out DevExpress
 * editors for delivery channels, the recipient filter, the schedule and the per-language message
 * text, and exposes them through IPlayerNotificationView to a PlayerNotificationPresenter that
 * loads, saves and resends. The private constructor builds and wires the controls; the public
 * constructor chains to it before creating the player finder, the image helper and the presenter,
 * so the presenter receives a view whose controls already exist. Form Load starts presenter.Load,
 * and the presenter then calls back into OnLoad, SetLanguages, SetMessages, the Show…Schedule
 * methods and the property setters. OnLoad and OnSave marshal onto the UI thread with Invoke. One
 * MessageControl is shared by all language tabs and moved between pages as the selection changes,
 * and one DXValidationProvider holds every rule, which event handlers re-run as fields change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// View half of the notification editor: it holds no notification data of its own, only reads
    /// and writes editor state for the presenter.
    /// </summary>
    internal sealed class PlayerNotificationForm : BaseForm, IPlayerNotificationView
    {
        /// <summary>
        /// Player picker bound to playersPopupContainerEdit; it is created in the public
        /// constructor and handed to the presenter through FindPlayersView.
        /// </summary>
        private readonly FindSimpleMultiUsersView findPlayersView;

        private readonly PlayerNotificationPresenter presenter;

        /// <summary>
        /// Single message editor instance that SetLanguages places in the selected tab and
        /// messagesTabControl_SelectedPageChanged moves to each newly selected tab.
        /// </summary>
        private readonly MessageControl messageControl;

        /// <summary>
        /// Channel checkboxes in the order online, push, SMS, used by the handler that keeps at
        /// least one channel locked on.
        /// </summary>
        private readonly IReadOnlyList<CheckEdit> sendToTypeCheckEdits;

        /// <summary>
        /// Snapshot of the TimeEdit controls in panel order, refreshed after every add or delete.
        /// Its first element carries the range validation rule, and it stays null until the
        /// constructor's first AddScheduleTime call.
        /// </summary>
        private ICollection<TimeEdit> timeEdits = null;

        /// <summary>
        /// Container for non-visual designer components, here the validation provider and tooltip
        /// controller, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupControl groupControl;
        private SimpleButton cancelSimpleButton;
        private PopupContainerEdit playersPopupContainerEdit;
        /// <summary>
        /// Holds every validation rule on the form; hidden controls are skipped because
        /// InitializeComponent sets ValidateHiddenControls to false.
        /// </summary>
        private DXValidationProvider validationProvider;
        private PictureEdit pictureEdit;
        private SimpleButton deleteSimpleButton;
        private SimpleButton addFromUrlSimpleButton;
        private SimpleButton addFromDiskSimpleButton;
        private LabelControl messageLabelControl;
        private ComboBoxEdit scheduleComboBoxEdit;
        private LabelControl scheduleLabelControl;
        private LabelControl showAtLabelControl;
        private LabelControl sendToLabelControl;
        private TableLayoutPanel tableLayoutPanel;
        private TableLayoutPanel innerTableLayoutPanel;
        private PanelControl bottomPanelControl;
        private PanelControl topPanelControl;
        private FlowLayoutPanel scheduleFlowLayoutPanel;
        private FlowLayoutPanel timesFlowLayoutPanel;
        private LabelControl atLabelControl;
        private HyperlinkLabelControl addTimeHyperlinkLabelControl;
        private FlowLayoutPanel periodFlowLayoutPanel;
        private LabelControl periodLabelControl;
        private DateEdit scheduleStartDateEdit;
        private LabelControl dashLabelControl;
        private DateEdit scheduleEndDateEdit;
        private DateEdit specificDateEdit;
        private XtraTabControl messagesTabControl;
        private XtraTabPage xtraTabPage3;
        private XtraTabPage xtraTabPage4;
        private FlowLayoutPanel buttonsFlowLayoutPanel;
        private SimpleButton saveSimpleButton;
        private HyperlinkLabelControl helpHyperlinkLabelControl;
        private SimpleButton historySimpleButton;
        private SimpleButton resendSimpleButton;
        private ToolTipController toolTipController;
        private ComboBoxViewControl playersAccessRulesControl;
        private ComboBoxEdit filterTypeComboBoxEdit;
        private TableLayoutPanel filterTableLayoutPanel;
        private CheckEdit smsCheckEdit;
        private CheckEdit pushToMobileAppCheckEdit;
        private CheckEdit onlineInAppCheckEdit;
        private CheckedComboBoxEdit onlineInAppComboBoxEdit;
        private CheckedComboBoxEdit pushToMobileAppComboBoxEdit;

        /// <summary>
        /// Builds and wires all controls; it must complete before the public constructor's body,
        /// which chains to it with this().
        /// </summary>
        private PlayerNotificationForm()
        {
            InitializeComponent();

            // Each channel combo maps notification type keys to display text; select-all is hidden
            // so sub-types are chosen one by one.
            CheckedComboHelper.InitCheckedComboBoxEdit(onlineInAppComboBoxEdit);
            onlineInAppComboBoxEdit.Properties.SelectAllItemVisible = false;
            CheckedComboHelper.AddComboDictionaryItems(new Dictionary<PlayerNotificationType, string>
            {
                [PlayerNotificationType.MainLobby] = "in lobby",
                [PlayerNotificationType.Tables] = "on tables"
            }, onlineInAppComboBoxEdit, false);

            CheckedComboHelper.InitCheckedComboBoxEdit(pushToMobileAppComboBoxEdit);
            pushToMobileAppComboBoxEdit.Properties.SelectAllItemVisible = false;
            CheckedComboHelper.AddComboDictionaryItems(new Dictionary<PlayerNotificationType, string>
            {
                [PlayerNotificationType.PushAndroid] = "on Android",
                [PlayerNotificationType.PushIos] = "on iOS"
            }, pushToMobileAppComboBoxEdit, false);

            // One rule instance is attached to both channel combos and reports an error when a
            // combo has no checked item.
            var notEmptyCheckedComboValueValidationRuleDecorator =
                new EnabledControlValidationRuleDecorator(
                    new NotEmptyCheckedComboValueValidationRule("At least one type must be specified."));

            validationProvider.SetValidationRule(onlineInAppComboBoxEdit, notEmptyCheckedComboValueValidationRuleDecorator);
            validationProvider.SetValidationRule(pushToMobileAppComboBoxEdit, notEmptyCheckedComboValueValidationRuleDecorator);

            // All five channel editors share one handler, so a change to any checkbox or combo
            // re-runs the locking, enabling and validation logic.
            onlineInAppCheckEdit.EditValueChanged += sendToTypeCheckEdit_EditValueChanged;
            onlineInAppComboBoxEdit.EditValueChanged += sendToTypeCheckEdit_EditValueChanged;
            pushToMobileAppCheckEdit.EditValueChanged += sendToTypeCheckEdit_EditValueChanged;
            pushToMobileAppComboBoxEdit.EditValueChanged += sendToTypeCheckEdit_EditValueChanged;
            smsCheckEdit.EditValueChanged += sendToTypeCheckEdit_EditValueChanged;
            var timeZoneManager = TimeZoneManager.Instance;
            var now = timeZoneManager.GetLocalNow();
            var today = timeZoneManager.GetLocalToday();
            specificDateEdit.Properties.MinValue = today;
            scheduleStartDateEdit.Properties.MinValue = today;
            scheduleEndDateEdit.Properties.MinValue = today;
            // The default send time is the value DateUtils.TruncateToHours returns for the current
            // local time, plus one hour; if that yields 14:00, the default is 15:00.
            var time = DateUtils.TruncateToHours(now).AddHours(1);
            ScheduleDate = time;
            // Creates the first time editor, which also fills timeEdits, so handlers that call
            // timeEdits.First() have an element from here on.
            AddScheduleTime(time);
            ScheduleStartDate = today;
            ScheduleEndDate = DateUtils.ExtendsToEndDate(today);

            // A child index past the end moves the add-time link to the last position, after the
            // first time editor.
            timesFlowLayoutPanel.Controls.SetChildIndex(addTimeHyperlinkLabelControl, Int32.MaxValue);

            playersPopupContainerEdit.EditValueChanged += (sender, args) =>
            {
                validationProvider.Validate(playersPopupContainerEdit);
            };

            // Created after InitializeComponent because it takes this form as its argument;
            // SetLanguages later hosts it inside a tab.
            messageControl = new MessageControl(this);
            // The same future-date rule instance guards both the specific send date and the daily
            // period's end date.
            var dateTimeInFutureValidattionRule = new DateTimeInFutureValidationRule();
            validationProvider.SetValidationRule(specificDateEdit, dateTimeInFutureValidattionRule);
            validationProvider.SetValidationRule(scheduleEndDateEdit, dateTimeInFutureValidattionRule);
            // The start date's rule is given the end date editor, so the two are revalidated
            // together in dailyDateEdit_Validated.
            validationProvider.SetValidationRule(scheduleStartDateEdit, new RangeValidationRule(scheduleEndDateEdit));
            validationProvider.SetValidationRule(pictureEdit, new ImageWarningValidationRule(this));

            // The filter combo's key drives PlayersByRule: true shows the access rule selector,
            // false shows the specific player picker.
            ComboHelper.AddComboDictionaryItems(new Dictionary<bool, string>
            {
                [true] = "Players by rule",
                [false] = "Specific players"
            }, filterTypeComboBoxEdit);
            sendToTypeCheckEdits = new List<CheckEdit> { onlineInAppCheckEdit, pushToMobileAppCheckEdit, smsCheckEdit };
        }

        /// <summary>
        /// Chains to the private constructor, then creates the player finder and image helper; the
        /// presenter is created last, once every object it is handed exists.
        /// </summary>
        public PlayerNotificationForm(OperationType operationType, IPlayerNotificationService service) : this()
        {
            SetCaption(operationType);
            findPlayersView = new FindSimpleMultiUsersView(playersPopupContainerEdit) { ObjectType = "players" };
            findPlayersView.SetValidationProvider(validationProvider, "Select at least one player");

            // The image helper receives service.Server.Url, so service and its Server must be
            // non-null here.
            var imageHelper = new ImageHelper(pictureEdit, toolTipController, deleteSimpleButton, service.Server.Url);
            // Any image change, whether loaded or deleted, immediately re-runs the picture's
            // validation rule.
            pictureEdit.ImageChanged += (sender, e) => validationProvider.Validate(pictureEdit);
            presenter = new PlayerNotificationPresenter(operationType, this, service, imageHelper);
        }
        
        /// <summary>
        /// Suspends layout on the form and each panel whose children the presenter shows or hides,
        /// so a batch of visibility changes is laid out once. Callers pair it with EndUpdate in
        /// try/finally.
        /// </summary>
        private void BeginUpdate()
        {
            SuspendLayout();
            timesFlowLayoutPanel.SuspendLayout();
            groupControl.SuspendLayout();
            innerTableLayoutPanel.SuspendLayout();
            topPanelControl.SuspendLayout();
            scheduleFlowLayoutPanel.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            periodFlowLayoutPanel.SuspendLayout();
        }

        /// <summary>
        /// Resumes the inner panels before the form itself; the parameterless ResumeLayout calls
        /// perform any pending layout.
        /// </summary>
        private void EndUpdate()
        {
            timesFlowLayoutPanel.ResumeLayout();
            groupControl.ResumeLayout();
            innerTableLayoutPanel.ResumeLayout();
            topPanelControl.ResumeLayout();
            scheduleFlowLayoutPanel.ResumeLayout();
            tableLayoutPanel.ResumeLayout();
            periodFlowLayoutPanel.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Sets both the window title and the group box caption. View relabels Cancel as Close,
        /// Edit relabels Send as Save, and an unknown operation leaves an empty caption.
        /// </summary>
        private void SetCaption(OperationType operationType)
        {
            string text;
            switch (operationType)
            {
                case OperationType.Create:
                    text = Resources.SEND_NOTIFICATION;
                    break;
                case OperationType.View:
                    text = Resources.VIEW_NOTIFICATION;
                    cancelSimpleButton.Text = "Close";
                    break;
                case OperationType.Edit:
                    text = Resources.EDIT_NOTIFICATION;
                    saveSimpleButton.Text = "Save";
                    break;
                case OperationType.Clone:
                    text = Resources.RESEND_NOTIFICATION;
                    break;
                default:
                    text = string.Empty;
                    break;
            }

            Text = text;
            groupControl.Text = text;
        }

        /// <summary>
        /// Hands loading to the presenter, which later reports completion through OnLoad.
        /// </summary>
        private void PlayerNotificationForm_Load(object sender, EventArgs e)
        {
            presenter.Load();
        }

        public bool PlayersByRule
        {
            get { return ComboHelper.GetSelectedKey<bool>(filterTypeComboBoxEdit); }
            set { ComboHelper.SelectItemByKey(value, filterTypeComboBoxEdit); }
        }

        public IFindSimpleMultiUsersView FindPlayersView
        {
            get { return findPlayersView; }
        }

        public FindTournamentView FindTournamentView
        {
            get { return messageControl.FindTournamentView; }
        }

        public FindTournamentSettingView FindTournamentSettingView
        {
            get { return messageControl.FindTournamentSettingView; }
        }

        public void SetPlayersAccessRulesViewMode(AccessRuleSingleSelectionViewModel viewModel)
        {
            playersAccessRulesControl.SetDataContext<AccessRuleItemViewModel>(viewModel, "(none)");
        }

        /// <summary>
        /// Swaps the two filter editors: the visible one gets its column at 100 percent, and the
        /// other column collapses to auto-size with zero width. Column 0 holds the access rule
        /// control and column 1 the player popup, as set in InitializeComponent.
        /// </summary>
        private void filterTypeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            var playersByRuleColumnStyle = filterTableLayoutPanel.ColumnStyles[0];
            var spesificPlayersColumnStyle = filterTableLayoutPanel.ColumnStyles[1];
            if (PlayersByRule)
            {
                playersAccessRulesControl.Visible = true;
                playersPopupContainerEdit.Visible = false;

                playersByRuleColumnStyle.SizeType = SizeType.Percent;
                playersByRuleColumnStyle.Width = 100;
                spesificPlayersColumnStyle.SizeType = SizeType.AutoSize;
                spesificPlayersColumnStyle.Width = 0;
            }
            else
            {
                playersAccessRulesControl.Visible = false;
                playersPopupContainerEdit.Visible = true;

                playersByRuleColumnStyle.SizeType = SizeType.AutoSize;
                playersByRuleColumnStyle.Width = 0;
                spesificPlayersColumnStyle.SizeType = SizeType.Percent;
                spesificPlayersColumnStyle.Width = 100;
            }
        }

        public IReadOnlyList<PlayerNotificationType> NotificationTypes
        {
            get { return GetNotificationTypes(); }
            set { SetNotificationTypes(value); }
        }

        /// <summary>
        /// Collects the checked sub-types of each checked channel, in the order online, push, SMS.
        /// Example: in-app checked with only "in lobby", push unchecked and SMS checked yields
        /// MainLobby then SmsMessage.
        /// </summary>
        private IReadOnlyList<PlayerNotificationType> GetNotificationTypes()
        {
            var notificationTypes = new List<PlayerNotificationType>();

            if (OnlineInApp)
            {
                notificationTypes.AddRange(OnlineTypes);
            }

            if (PushToMobileApp)
            {
                notificationTypes.AddRange(PushTypes);
            }

            if (ShowSms)
            {
                notificationTypes.Add(PlayerNotificationType.SmsMessage);
            }

            return notificationTypes;
        }

        /// <summary>
        /// The whole list goes to both combos, and each channel checkbox is then set by reading the
        /// combo back, not from the input list, so it is checked only when its combo ended with at
        /// least one item checked.
        /// </summary>
        private void SetNotificationTypes(IReadOnlyList<PlayerNotificationType> types)
        {
            OnlineTypes = types;
            OnlineInApp = OnlineTypes.Any();
            PushTypes = types;
            PushToMobileApp = PushTypes.Any();

            ShowSms = types.Contains(PlayerNotificationType.SmsMessage);
        }

        private bool OnlineInApp
        {
            get { return onlineInAppCheckEdit.Checked; }
            set { onlineInAppCheckEdit.Checked = value; }
        }

        private IReadOnlyList<PlayerNotificationType> OnlineTypes
        {
            get { return CheckedComboHelper.GetCheckedKeys<PlayerNotificationType>(onlineInAppComboBoxEdit); }
            set { CheckedComboHelper.SelectItems(value, onlineInAppComboBoxEdit); }
        }

        private bool PushToMobileApp
        {
            get { return pushToMobileAppCheckEdit.Checked; }
            set { pushToMobileAppCheckEdit.Checked = value; }
        }

        private IReadOnlyList<PlayerNotificationType> PushTypes
        {
            get { return CheckedComboHelper.GetCheckedKeys<PlayerNotificationType>(pushToMobileAppComboBoxEdit); }
            set { CheckedComboHelper.SelectItems(value, pushToMobileAppComboBoxEdit); }
        }

        private bool ShowSms
        {
            get { return smsCheckEdit.Checked; }
            set { smsCheckEdit.Checked = value; }
        }

        /// <summary>
        /// Controls only visibility; hiding the SMS checkbox does not uncheck it, so ShowSms and
        /// GetNotificationTypes still read its checked state.
        /// </summary>
        public bool SmsNotificationEnabled
        {
            get { return smsCheckEdit.Visible; }
            set { smsCheckEdit.Visible = value; }
        }

        /// <summary>
        /// Locks the last checked channel: with exactly one checkbox checked it is disabled so it
        /// cannot be cleared, and with none or several checked all are enabled again. Each channel
        /// combo is enabled only while its checkbox is checked.
        /// </summary>
        private void sendToTypeCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            var checkedEdits = sendToTypeCheckEdits.Where(edit => edit.Checked).ToList();

            if (checkedEdits.Count == 1)
            {
                var checkedEdit = checkedEdits.First();
                checkedEdit.Checked = true;
                checkedEdit.Enabled = false;
            }
            else
            {
                foreach (var edit in sendToTypeCheckEdits)
                {
                    edit.Enabled = true;
                }
            }

            onlineInAppComboBoxEdit.Enabled = OnlineInApp;
            pushToMobileAppComboBoxEdit.Enabled = PushToMobileApp;

            // A new required-plus-session rule chain is attached to the access rule selector on
            // every channel change.
            var requiredValidationRule = new RequiredValidationRule("Select rule to filter players");
            var complexRequiredValidationRule = new ChainValidationRule(requiredValidationRule,
                                                                        new UserSessionDependentAccessRule(this));
            playersAccessRulesControl.SetValidationRule(validationProvider, complexRequiredValidationRule);

            // Changes from the in-app checkbox or either combo end here; only the push and SMS
            // checkboxes trigger the revalidation and the SMS counter update below.
            if (sender != pushToMobileAppCheckEdit && sender != smsCheckEdit)
                return;
            
            playersAccessRulesControl.Validate(validationProvider);
            messageControl.ValidateLinkName();
            messageControl.ShowCharsSmsCounter(NotificationTypes.Contains(PlayerNotificationType.SmsMessage));
            validationProvider.Validate(pictureEdit);
        }

        public PlayerNotificationScheduleType ScheduleType
        {
            get { return ComboHelper.GetSelectedKey<PlayerNotificationScheduleType>(scheduleComboBoxEdit); }
            set { ComboHelper.SelectItemByKey(value, scheduleComboBoxEdit); }
        }

        /// <summary>
        /// Reads the specific date editor; the constructor sets it and InitializeComponent
        /// disallows null input for it.
        /// </summary>
        public DateTime ScheduleDate
        {
            get { return (DateTime)specificDateEdit.EditValue; }
            set { specificDateEdit.EditValue = value; }
        }

        /// <summary>
        /// The getter returns every time editor's value in panel order. The setter removes the
        /// existing time editors and adds each value through AddScheduleTime, so every new editor
        /// gets its delete button, handler and validation wiring.
        /// </summary>
        public IReadOnlyList<DateTime> ScheduleTimes
        {
            get { return timesFlowLayoutPanel.Controls.OfType<TimeEdit>().Select(edit => edit.Time).ToList(); }
            set
            {
                foreach (var edit in timesFlowLayoutPanel.Controls.OfType<TimeEdit>().ToList())
                {
                    timesFlowLayoutPanel.Controls.Remove(edit);
                }

                foreach (var timeSpan in value)
                {
                    AddScheduleTime(timeSpan);
                }
            }
        }

        public DateTime ScheduleStartDate
        {
            get { return scheduleStartDateEdit.DateTime; }
            set { scheduleStartDateEdit.DateTime = value; }
        }

        public DateTime ScheduleEndDate
        {
            get { return scheduleEndDateEdit.DateTime; }
            set { scheduleEndDateEdit.DateTime = value; }
        }

        /// <summary>
        /// Saves the selected schedule type before repopulating the combo and selects it again
        /// afterwards, so refilling the items keeps the current choice.
        /// </summary>
        public void SetSchedule(IReadOnlyDictionary<PlayerNotificationScheduleType, string> scheduleTypes, string tooltip)
        {
            scheduleLabelControl.ToolTip = tooltip;
            var scheduleType = ScheduleType;
            ComboHelper.AddComboDictionaryItems(scheduleTypes, scheduleComboBoxEdit);
            ScheduleType = scheduleType;
        }

        /// <summary>
        /// Immediate sending needs no date, so every date and time editor is hidden along with the
        /// label's info icon and tooltip.
        /// </summary>
        public void ShowImmediatelySchedule()
        {
            scheduleLabelControl.Appearance.Image = null;
            scheduleLabelControl.ShowToolTips = false;
            specificDateEdit.Visible = false;
            timesFlowLayoutPanel.Visible = false;
            periodFlowLayoutPanel.Visible = false;
        }

        /// <summary>
        /// A single send date: only the specific date editor is shown, and the label's info icon
        /// and tooltip are enabled.
        /// </summary>
        public void ShowDateSchedule()
        {
            scheduleLabelControl.Appearance.Image = Resources.info;
            scheduleLabelControl.ShowToolTips = true;
            specificDateEdit.Visible = true;
            timesFlowLayoutPanel.Visible = false;
            periodFlowLayoutPanel.Visible = false;
        }

        /// <summary>
        /// Daily sending: the list of times and the start–end period are shown instead of the
        /// single date.
        /// </summary>
        public void ShowDailySchedule()
        {
            scheduleLabelControl.Appearance.Image = Resources.info;
            scheduleLabelControl.ShowToolTips = true;
            specificDateEdit.Visible = false;
            timesFlowLayoutPanel.Visible = true;
            periodFlowLayoutPanel.Visible = true;
        }

        /// <summary>
        /// A live query over the panel in child order, unlike the cached timeEdits list.
        /// </summary>
        private IEnumerable<TimeEdit> GetTimeEdits()
        {
            return timesFlowLayoutPanel.Controls.OfType<TimeEdit>();
        }

        /// <summary>
        /// Keeps the panel as "at", time, ",", time, …, add link. Example: [at, t1, link] gains ","
        /// and t2 at the end, giving [at, t1, link, ",", t2]; the link is then moved to t2's index,
        /// giving [at, t1, ",", t2, link].
        /// </summary>
        private void AddScheduleTime(DateTime time)
        {
            if (GetTimeEdits().Any())
            {
                var labelControl = new LabelControl
                {
                    Text = ",",
                    Anchor = AnchorStyles.Left
                };
                timesFlowLayoutPanel.Controls.Add(labelControl);
            }

            // Only the first editor is widened to 75 further down; every added editor starts at
            // 55.
            var timeEdit = new TimeEdit { Time = time, Width = 55 };

            var deleteEditorButton = new EditorButton(ButtonPredefines.Delete);

            var repositoryItemTimeEdit = timeEdit.Properties;
            repositoryItemTimeEdit.Mask.EditMask = "HH:mm";
            var buttons = repositoryItemTimeEdit.Buttons;
            // Hides the editor's first predefined button so the added delete button, Buttons[1],
            // is the only one shown.
            buttons.First().Visible = false;
            buttons.Add(deleteEditorButton);

            timeEdit.ButtonClick += scheduleTimeEdit_ButtonClick;
            // New editors copy the schedule combo's read-only state, so times added after
            // SetReadOnly match the rest of the form.
            timeEdit.ReadOnly = scheduleComboBoxEdit.ReadOnly;
            timesFlowLayoutPanel.Controls.Add(timeEdit);

            var index = timesFlowLayoutPanel.Controls.GetChildIndex(timeEdit);
            timesFlowLayoutPanel.Controls.SetChildIndex(addTimeHyperlinkLabelControl, index);

            timeEdits = GetTimeEdits().ToList();
            var firstTimeEdit = timeEdits.First();
            // The first editor's delete button is enabled only when another time exists, so the
            // last remaining time cannot be removed.
            firstTimeEdit.Properties.Buttons[1].Enabled = timeEdits.Count > 1;
            firstTimeEdit.Width = 75;
            
            // The range rule is moved to the first editor, and every editor's Validated event
            // re-runs it, so changing any time rechecks the whole set.
            RefreshTimeEditsInValidationProvider(timeEdits);
            timeEdit.Validated += OnTimeEditOnValidated;
        }

        private void OnTimeEditOnValidated(object sender, EventArgs args)
        {
            validationProvider.Validate(timeEdits.First());
        }

        /// <summary>
        /// The presenter chooses which Show…Schedule method to call for the new type; the update
        /// bracket lays out all resulting visibility changes once.
        /// </summary>
        private void scheduleComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BeginUpdate();
                presenter.OnScheduleTypeChanged();
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Re-runs the specific date editor's rule as soon as it loses focus so its error icon
        /// updates right away.
        /// </summary>
        private void dateEdit_Validated(object sender, EventArgs e)
        {
            validationProvider.Validate((Control) sender);
        }

        /// <summary>
        /// Start date, end date and the first time editor are revalidated together because the
        /// start rule is given the end editor and the range rule is given the whole view.
        /// </summary>
        private void dailyDateEdit_Validated(object sender, EventArgs e)
        {
            validationProvider.Validate(scheduleStartDateEdit);
            validationProvider.Validate(scheduleEndDateEdit);
            validationProvider.Validate(timeEdits.First());
        }

        /// <summary>
        /// Adds a time one hour after the last one; 23:30 becomes 00:30 on the next day, which the
        /// HH:mm mask shows as 00:30.
        /// </summary>
        private void addTimeHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
            var lastScheduleTimeEdit = GetTimeEdits().Last();
            AddScheduleTime(lastScheduleTimeEdit.Time + TimeSpan.FromHours(1));
        }

        /// <summary>
        /// Removes the clicked editor and the comma beside it: the one after it for the first
        /// editor, otherwise the one before. Example: in [at, t1, ",", t2, link], deleting t1 or t2
        /// removes index 2. When the first editor is alone, index + 1 is the add link, so this
        /// relies on that editor's delete button being disabled.
        /// </summary>
        private void scheduleTimeEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var timeEdit = (TimeEdit) sender;
            var index = timesFlowLayoutPanel.Controls.GetChildIndex(timeEdit);

            if (GetTimeEdits().First() == timeEdit)
            {
                timesFlowLayoutPanel.Controls.RemoveAt(index + 1);
            }
            else
            {
                timesFlowLayoutPanel.Controls.RemoveAt(index - 1);
            }

            timesFlowLayoutPanel.Controls.Remove(timeEdit);

            timeEdits = GetTimeEdits().ToList();
            var timeEditsCount = timeEdits.Count;
            var firstTimeEdit = timeEdits.First();
            firstTimeEdit.Properties.Buttons[1].Enabled = timeEditsCount > 1;
            firstTimeEdit.Width = 75;
            
            RefreshTimeEditsInValidationProvider(timeEdits);
        }
        
        /// <summary>
        /// Clears rules from every time editor, then attaches one range rule to the first and
        /// validates it at once. It reads the first editor from the timeEdits field, which both
        /// callers assign just before calling.
        /// </summary>
        private void RefreshTimeEditsInValidationProvider(IEnumerable<TimeEdit> times)
        {
            foreach (var edit in times)
            {
                validationProvider.SetValidationRule(edit, null);
            }

            validationProvider.SetValidationRule(timeEdits.First(), new RangeFromToValidationRule(this));
            validationProvider.Validate(timeEdits.First());
        }

        /// <summary>
        /// The getter reads the Id of the selected tab. The setter selects the first tab whose Id
        /// equals the value, and First throws InvalidOperationException when no tab matches.
        /// </summary>
        public LanguageCode SelectedLanguage
        {
            private get { return ((ContentTabPage<LanguageCode, MessageControl>) messagesTabControl.SelectedTabPage).Id; }
            set
            {
                var page = messagesTabControl.TabPages.Cast<ContentTabPage<LanguageCode, MessageControl>>()
                                              .First(page1 => value.Equals(page1.Id));
                messagesTabControl.SelectedTabPage = page;
            }
        }

        public IMessage Message
        {
            get { return messageControl; }
        }

        /// <summary>
        /// Replaces the designer's placeholder pages with one tab per language in dictionary order
        /// and puts the shared message control in the selected tab. The tab change handlers are
        /// attached only after the pages exist, so building the pages does not fire them.
        /// </summary>
        public void SetLanguages(IDictionary<LanguageCode, string> languages)
        {
            messagesTabControl.TabPages.Clear(true);

            foreach (var language in languages)
            {
                var page =
                    new ContentTabPage<LanguageCode, MessageControl>(language.Key) {Text = language.Value};
                messagesTabControl.TabPages.Add(page);
            }

            ((ContentTabPage<MessageControl>) messagesTabControl.SelectedTabPage).SetContent(messageControl);
            messagesTabControl.SelectedPageChanging += messagesTabControl_SelectedPageChanging;
            messagesTabControl.SelectedPageChanged += messagesTabControl_SelectedPageChanged;
        }

        /// <summary>
        /// A tab counts as having a message when the dictionary has its language with non-empty
        /// text. Tabs are hidden only when hideEmpty is set and the text is empty. The selected
        /// language's text is then loaded into the shared message control.
        /// </summary>
        public void SetMessages(Dictionary<LanguageCode, BLPlayerNotificationText> messages, bool hideEmpty)
        {
            foreach (var page in messagesTabControl.TabPages.Cast<ContentTabPage<LanguageCode, MessageControl>>())
            {
                var hasMessage = messages.ContainsKey(page.Id) && !string.IsNullOrEmpty(messages[page.Id].Text);
                page.OnContentChanged(hasMessage);
                page.PageVisible = !hideEmpty | hasMessage;
            }

            presenter.GetMessage(SelectedLanguage);
        }

        /// <summary>
        /// Invoke runs the presenter's completion step on the form's UI thread, so it may be called
        /// from another thread; the update bracket lays out its changes once.
        /// </summary>
        public void OnLoad(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                try
                {
                    BeginUpdate();
                    presenter.OnLoad(isLoaded);
                }
                finally
                {
                    EndUpdate();
                }
            }));
        }

        /// <summary>
        /// Cancels the tab switch while the current message is invalid or the found object's status
        /// is wrong, keeping the user on the tab with the error.
        /// </summary>
        private void messagesTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            var cancel = !messageControl.ValidateMessage() || !messageControl.FindObjectHasCorrectStatus;
            e.Cancel = cancel;
        }

        /// <summary>
        /// The order matters because one control serves all tabs: the presenter first stores its
        /// text under the previous language, then the control moves to the new tab, and only then
        /// is the new language's text loaded into it.
        /// </summary>
        private void messagesTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            var selectedTabPage = (ContentTabPage<LanguageCode, MessageControl>) e.Page;
            var previousTabPage = (ContentTabPage<LanguageCode, MessageControl>) e.PrevPage;
            presenter.SetMessage(previousTabPage.Id);
            selectedTabPage.SetContent(previousTabPage.Content);
            presenter.GetMessage(selectedTabPage.Id);
        }

        private void addFromDiskSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.AddImageFromDisk();
        }

        private void addFromUrlSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.AddImageFromUrl();
        }

        /// <summary>
        /// Re-runs the image warning rule so its icon reflects the removed image.
        /// </summary>
        private void deleteSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.DeleteImage();
            validationProvider.Validate(pictureEdit);
        }

        /// <summary>
        /// The image and add-time buttons are hidden before DevExpressControlHelper.SetReadonly is
        /// applied to the whole form; the message control gets its own read-only call.
        /// </summary>
        public void SetReadOnly()
        {
            addTimeHyperlinkLabelControl.Visible = false;
            addFromDiskSimpleButton.Visible = false;
            addFromUrlSimpleButton.Visible = false;
            deleteSimpleButton.Visible = false;
            DevExpressControlHelper.SetReadonly(this);
            messageControl.SetReadOnly();
        }

        public void ShowHistoryButton(bool visible)
        {
            historySimpleButton.Visible = visible;
        }

        public void ShowResendButton(bool visible)
        {
            resendSimpleButton.Visible = visible;
        }

        public void ShowSaveButton(bool visible)
        {
            saveSimpleButton.Visible = visible;
        }

        /// <summary>
        /// Validates every control that has a rule, not only date editors; hidden ones are skipped
        /// by the provider's setting.
        /// </summary>
        public void ValidateDates()
        {
            validationProvider.Validate();
        }

        /// <summary>
        /// Shows or clears the found object's error and disables Save while it is invalid.
        /// </summary>
        public void SetFindObjectValidation(bool valid)
        {
            messageControl.SetFindObjectError(valid);
            saveSimpleButton.Enabled = valid;
        }

        /// <summary>
        /// The form closes through the presenter only on success; on failure it stays open with the
        /// user's input. Invoke marshals to the UI thread.
        /// </summary>
        public void OnSave(bool success)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (success)
                {
                    presenter.Close();
                }
            }));
        }

        private void helpHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
            presenter.OpenWebDocPage();
        }

        private void historySimpleButton_Click(object sender, EventArgs e)
        {
            presenter.ShowHistory();
        }

        /// <summary>
        /// Closes the dialog right after asking the presenter to resend, regardless of outcome.
        /// </summary>
        private void resendSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.Resend();
            Close();
        }

        /// <summary>
        /// Checks the current message first; if it passes, its text is stored under the selected
        /// language and all messages are checked, and a failure there marks the default language
        /// tab and stops. All rules then run, and only Critical or Default errors block saving,
        /// while other error types such as warnings do not.
        /// </summary>
        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            var validateMessage = messageControl.ValidateMessage();
            if (validateMessage)
            {
                presenter.SetMessage(SelectedLanguage);

                validateMessage = presenter.ValidateMessages();
                if (!validateMessage)
                {
                    ShowDefaultLanguageError();
                    return;
                }
            }

            validationProvider.Validate(); 
            var hasErrors = validationProvider.GetInvalidControls()
                                              .Select(control => validationProvider.GetValidationRule(control).ErrorType)
                                              .Any(errorType => errorType == ErrorType.Critical
                                                                || errorType == ErrorType.Default);

            if (hasErrors || !validateMessage)
            {
                return;
            }


            presenter.Save();
        }

        /// <summary>
        /// Puts the error icon and tooltip on the default language's tab only and clears them from
        /// every other tab.
        /// </summary>
        private void ShowDefaultLanguageError()
        {
            var defaultLanguageCode = presenter.DefaultLanguageCode;
            foreach (var page in messagesTabControl.TabPages.Cast<ContentTabPage<LanguageCode, MessageControl>>())
            {
                if (page.Id.Equals(defaultLanguageCode))
                {
                    page.Image = Resources.error;
                    page.Tooltip = Resources.MESSAGE_NEWS_TEXT_SHOULD_PRESENT_FOR_ONE_LANGUAGE;
                }
                else
                {
                    page.Image = null;
                    page.Tooltip = null;
                }
            }
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.Close();
        }

        /// <summary>
        /// Re-runs the access rule selector's chain each time it loses focus.
        /// </summary>
        private void playersAccessRulesControl_Validated(object sender, EventArgs e)
        {
            playersAccessRulesControl.Validate(validationProvider);
        }

        private void playersPopupContainerEdit_Validated(object sender, EventArgs e)
        {
            validationProvider.Validate(playersPopupContainerEdit);
        }

        /// <summary>
        /// The view interface's Close maps onto Form.Close, so the presenter can close the dialog.
        /// </summary>
        void IPlayerNotificationView.Close()
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container, which holds the validation provider and tooltip
        /// controller, before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two placeholder tab pages are replaced by SetLanguages. The times
        /// panel starts with only the "at" label and add link. Filter column 0 holds the access
        /// rule selector and column 1 the player popup. The provider skips hidden controls, and
        /// Load is wired to PlayerNotificationForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl = new GroupControl();
            innerTableLayoutPanel = new TableLayoutPanel();
            bottomPanelControl = new PanelControl();
            messagesTabControl = new XtraTabControl();
            xtraTabPage3 = new XtraTabPage();
            xtraTabPage4 = new XtraTabPage();
            messageLabelControl = new LabelControl();
            addFromDiskSimpleButton = new SimpleButton();
            pictureEdit = new PictureEdit();
            addFromUrlSimpleButton = new SimpleButton();
            deleteSimpleButton = new SimpleButton();
            topPanelControl = new PanelControl();
            pushToMobileAppComboBoxEdit = new CheckedComboBoxEdit();
            onlineInAppComboBoxEdit = new CheckedComboBoxEdit();
            pushToMobileAppCheckEdit = new CheckEdit();
            onlineInAppCheckEdit = new CheckEdit();
            smsCheckEdit = new CheckEdit();
            filterTableLayoutPanel = new TableLayoutPanel();
            playersAccessRulesControl = new ComboBoxViewControl();
            playersPopupContainerEdit = new PopupContainerEdit();
            filterTypeComboBoxEdit = new ComboBoxEdit();
            scheduleFlowLayoutPanel = new FlowLayoutPanel();
            scheduleLabelControl = new LabelControl();
            scheduleComboBoxEdit = new ComboBoxEdit();
            specificDateEdit = new DateEdit();
            timesFlowLayoutPanel = new FlowLayoutPanel();
            atLabelControl = new LabelControl();
            addTimeHyperlinkLabelControl = new HyperlinkLabelControl();
            periodFlowLayoutPanel = new FlowLayoutPanel();
            periodLabelControl = new LabelControl();
            scheduleStartDateEdit = new DateEdit();
            dashLabelControl = new LabelControl();
            scheduleEndDateEdit = new DateEdit();
            sendToLabelControl = new LabelControl();
            showAtLabelControl = new LabelControl();
            cancelSimpleButton = new SimpleButton();
            validationProvider = new DXValidationProvider(components);
            tableLayoutPanel = new TableLayoutPanel();
            buttonsFlowLayoutPanel = new FlowLayoutPanel();
            historySimpleButton = new SimpleButton();
            resendSimpleButton = new SimpleButton();
            saveSimpleButton = new SimpleButton();
            helpHyperlinkLabelControl = new HyperlinkLabelControl();
            toolTipController = new ToolTipController(components);
            ((System.ComponentModel.ISupportInitialize) groupControl).BeginInit();
            groupControl.SuspendLayout();
            innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) bottomPanelControl).BeginInit();
            bottomPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) messagesTabControl).BeginInit();
            messagesTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) pictureEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) topPanelControl).BeginInit();
            topPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) pushToMobileAppComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) onlineInAppComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pushToMobileAppCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) onlineInAppCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) smsCheckEdit.Properties).BeginInit();
            filterTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) playersPopupContainerEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) filterTypeComboBoxEdit.Properties).BeginInit();
            scheduleFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) scheduleComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) specificDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) specificDateEdit.Properties.CalendarTimeProperties).BeginInit();
            timesFlowLayoutPanel.SuspendLayout();
            periodFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) scheduleStartDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) scheduleStartDateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) scheduleEndDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) scheduleEndDateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) validationProvider).BeginInit();
            tableLayoutPanel.SuspendLayout();
            buttonsFlowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // groupControl
            // 
            groupControl.AutoSize = true;
            groupControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.SetColumnSpan(groupControl, 2);
            groupControl.Controls.Add(innerTableLayoutPanel);
            groupControl.Dock = DockStyle.Fill;
            groupControl.Location = new Point(12, 12);
            groupControl.Name = "groupControl";
            groupControl.Size = new Size(432, 495);
            groupControl.TabIndex = 0;
            groupControl.Text = "Send notification";
            // 
            // innerTableLayoutPanel
            // 
            innerTableLayoutPanel.AutoSize = true;
            innerTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            innerTableLayoutPanel.ColumnCount = 1;
            innerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            innerTableLayoutPanel.Controls.Add(bottomPanelControl, 0, 1);
            innerTableLayoutPanel.Controls.Add(topPanelControl, 0, 0);
            innerTableLayoutPanel.Dock = DockStyle.Fill;
            innerTableLayoutPanel.Location = new Point(2, 20);
            innerTableLayoutPanel.Name = "innerTableLayoutPanel";
            innerTableLayoutPanel.RowCount = 2;
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.Size = new Size(428, 473);
            innerTableLayoutPanel.TabIndex = 0;
            // 
            // bottomPanelControl
            // 
            bottomPanelControl.Appearance.BackColor = Color.Transparent;
            bottomPanelControl.Appearance.Options.UseBackColor = true;
            bottomPanelControl.BorderStyle = BorderStyles.NoBorder;
            bottomPanelControl.Controls.Add(messagesTabControl);
            bottomPanelControl.Controls.Add(messageLabelControl);
            bottomPanelControl.Controls.Add(addFromDiskSimpleButton);
            bottomPanelControl.Controls.Add(pictureEdit);
            bottomPanelControl.Controls.Add(addFromUrlSimpleButton);
            bottomPanelControl.Controls.Add(deleteSimpleButton);
            bottomPanelControl.Dock = DockStyle.Fill;
            bottomPanelControl.Location = new Point(3, 214);
            bottomPanelControl.Name = "bottomPanelControl";
            bottomPanelControl.Size = new Size(422, 256);
            bottomPanelControl.TabIndex = 1;
            // 
            // messagesTabControl
            // 
            messagesTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            messagesTabControl.Location = new Point(81, 48);
            messagesTabControl.Name = "messagesTabControl";
            messagesTabControl.SelectedTabPage = xtraTabPage3;
            messagesTabControl.Size = new Size(337, 186);
            messagesTabControl.TabIndex = 5;
            messagesTabControl.TabPages.AddRange(new[] { xtraTabPage3, xtraTabPage4 });
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new Size(331, 158);
            xtraTabPage3.Text = "xtraTabPage3";
            // 
            // xtraTabPage4
            // 
            xtraTabPage4.Name = "xtraTabPage4";
            xtraTabPage4.Size = new Size(331, 158);
            xtraTabPage4.Text = "xtraTabPage4";
            // 
            // messageLabelControl
            // 
            messageLabelControl.Appearance.FontStyleDelta = FontStyle.Bold;
            messageLabelControl.Appearance.Options.UseFont = true;
            messageLabelControl.Location = new Point(7, 3);
            messageLabelControl.Name = "messageLabelControl";
            messageLabelControl.Size = new Size(50, 13);
            messageLabelControl.TabIndex = 0;
            messageLabelControl.Text = "Message";
            // 
            // addFromDiskSimpleButton
            // 
            addFromDiskSimpleButton.AutoSize = true;
            addFromDiskSimpleButton.ButtonStyle = BorderStyles.NoBorder;
            addFromDiskSimpleButton.Cursor = Cursors.Hand;
            addFromDiskSimpleButton.ImageOptions.Image = Resources.Open;
            addFromDiskSimpleButton.Location = new Point(7, 22);
            addFromDiskSimpleButton.Name = "addFromDiskSimpleButton";
            addFromDiskSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            addFromDiskSimpleButton.Size = new Size(20, 20);
            addFromDiskSimpleButton.TabIndex = 1;
            addFromDiskSimpleButton.ToolTip = "Add image from disk";
            addFromDiskSimpleButton.Click += addFromDiskSimpleButton_Click;
            // 
            // pictureEdit
            // 
            pictureEdit.Cursor = Cursors.Default;
            pictureEdit.Location = new Point(7, 48);
            pictureEdit.Name = "pictureEdit";
            pictureEdit.Properties.AllowFocused = false;
            pictureEdit.Properties.Appearance.Options.UseTextOptions = true;
            pictureEdit.Properties.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            pictureEdit.Properties.Caption.Alignment = ContentAlignment.TopCenter;
            pictureEdit.Properties.NullText = " ";
            pictureEdit.Properties.ReadOnly = true;
            pictureEdit.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
            pictureEdit.Size = new Size(68, 68);
            pictureEdit.TabIndex = 4;
            // 
            // addFromUrlSimpleButton
            // 
            addFromUrlSimpleButton.AutoSize = true;
            addFromUrlSimpleButton.ButtonStyle = BorderStyles.NoBorder;
            addFromUrlSimpleButton.Cursor = Cursors.Hand;
            addFromUrlSimpleButton.ImageOptions.Image = Resources.Weblink;
            addFromUrlSimpleButton.Location = new Point(33, 22);
            addFromUrlSimpleButton.Name = "addFromUrlSimpleButton";
            addFromUrlSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            addFromUrlSimpleButton.Size = new Size(20, 20);
            addFromUrlSimpleButton.TabIndex = 2;
            addFromUrlSimpleButton.ToolTip = "Add image from URL";
            addFromUrlSimpleButton.Click += addFromUrlSimpleButton_Click;
            // 
            // deleteSimpleButton
            // 
            deleteSimpleButton.AutoSize = true;
            deleteSimpleButton.ButtonStyle = BorderStyles.NoBorder;
            deleteSimpleButton.Cursor = Cursors.Hand;
            deleteSimpleButton.ImageOptions.Image = Resources.Delete;
            deleteSimpleButton.Location = new Point(59, 22);
            deleteSimpleButton.Name = "deleteSimpleButton";
            deleteSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            deleteSimpleButton.Size = new Size(20, 20);
            deleteSimpleButton.TabIndex = 3;
            deleteSimpleButton.ToolTip = "Delete";
            deleteSimpleButton.Click += deleteSimpleButton_Click;
            // 
            // topPanelControl
            // 
            topPanelControl.Appearance.BackColor = Color.Transparent;
            topPanelControl.Appearance.Options.UseBackColor = true;
            topPanelControl.AutoSize = true;
            topPanelControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            topPanelControl.BorderStyle = BorderStyles.NoBorder;
            topPanelControl.Controls.Add(pushToMobileAppComboBoxEdit);
            topPanelControl.Controls.Add(onlineInAppComboBoxEdit);
            topPanelControl.Controls.Add(pushToMobileAppCheckEdit);
            topPanelControl.Controls.Add(onlineInAppCheckEdit);
            topPanelControl.Controls.Add(smsCheckEdit);
            topPanelControl.Controls.Add(filterTableLayoutPanel);
            topPanelControl.Controls.Add(filterTypeComboBoxEdit);
            topPanelControl.Controls.Add(scheduleFlowLayoutPanel);
            topPanelControl.Controls.Add(sendToLabelControl);
            topPanelControl.Controls.Add(showAtLabelControl);
            topPanelControl.Dock = DockStyle.Fill;
            topPanelControl.Location = new Point(3, 3);
            topPanelControl.Name = "topPanelControl";
            topPanelControl.Size = new Size(422, 205);
            topPanelControl.TabIndex = 0;
            // 
            // pushToMobileAppComboBoxEdit
            // 
            pushToMobileAppComboBoxEdit.Location = new Point(144, 49);
            pushToMobileAppComboBoxEdit.Name = "pushToMobileAppComboBoxEdit";
            pushToMobileAppComboBoxEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            pushToMobileAppComboBoxEdit.Size = new Size(100, 20);
            pushToMobileAppComboBoxEdit.TabIndex = 15;
            // 
            // onlineInAppComboBoxEdit
            // 
            onlineInAppComboBoxEdit.Location = new Point(120, 23);
            onlineInAppComboBoxEdit.Name = "onlineInAppComboBoxEdit";
            onlineInAppComboBoxEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            onlineInAppComboBoxEdit.Size = new Size(100, 20);
            onlineInAppComboBoxEdit.TabIndex = 14;
            // 
            // pushToMobileAppCheckEdit
            // 
            pushToMobileAppCheckEdit.Location = new Point(15, 49);
            pushToMobileAppCheckEdit.Name = "pushToMobileAppCheckEdit";
            pushToMobileAppCheckEdit.Properties.AutoWidth = true;
            pushToMobileAppCheckEdit.Properties.Caption = "Mobile push message";
            pushToMobileAppCheckEdit.Size = new Size(123, 19);
            pushToMobileAppCheckEdit.TabIndex = 13;
            // 
            // onlineInAppCheckEdit
            // 
            onlineInAppCheckEdit.Location = new Point(15, 23);
            onlineInAppCheckEdit.Name = "onlineInAppCheckEdit";
            onlineInAppCheckEdit.Properties.AutoWidth = true;
            onlineInAppCheckEdit.Properties.Caption = "In-app message";
            onlineInAppCheckEdit.Size = new Size(99, 19);
            onlineInAppCheckEdit.TabIndex = 10;
            // 
            // smsCheckEdit
            // 
            smsCheckEdit.Location = new Point(15, 75);
            smsCheckEdit.Name = "smsCheckEdit";
            smsCheckEdit.Properties.AutoWidth = true;
            smsCheckEdit.Properties.Caption = "SMS message";
            smsCheckEdit.Size = new Size(120, 19);
            smsCheckEdit.TabIndex = 9;
            // 
            // filterTableLayoutPanel
            // 
            filterTableLayoutPanel.ColumnCount = 2;
            filterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            filterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            filterTableLayoutPanel.Controls.Add(playersAccessRulesControl, 0, 0);
            filterTableLayoutPanel.Controls.Add(playersPopupContainerEdit, 1, 0);
            filterTableLayoutPanel.Location = new Point(126, 114);
            filterTableLayoutPanel.Margin = new Padding(0);
            filterTableLayoutPanel.Name = "filterTableLayoutPanel";
            filterTableLayoutPanel.RowCount = 1;
            filterTableLayoutPanel.RowStyles.Add(new RowStyle());
            filterTableLayoutPanel.Size = new Size(292, 26);
            filterTableLayoutPanel.TabIndex = 7;
            // 
            // playersAccessRulesControl
            // 
            playersAccessRulesControl.Dock = DockStyle.Fill;
            playersAccessRulesControl.Location = new Point(3, 3);
            playersAccessRulesControl.Name = "playersAccessRulesControl";
            playersAccessRulesControl.OnSelectedItemChanged = null;
            playersAccessRulesControl.Size = new Size(172, 20);
            playersAccessRulesControl.TabIndex = 0;
            playersAccessRulesControl.Validated += playersAccessRulesControl_Validated;
            // 
            // playersPopupContainerEdit
            // 
            playersPopupContainerEdit.Dock = DockStyle.Fill;
            playersPopupContainerEdit.Location = new Point(181, 3);
            playersPopupContainerEdit.Margin = new Padding(3, 3, 0, 0);
            playersPopupContainerEdit.Name = "playersPopupContainerEdit";
            playersPopupContainerEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            playersPopupContainerEdit.Size = new Size(111, 20);
            playersPopupContainerEdit.TabIndex = 1;
            playersPopupContainerEdit.Validated += playersPopupContainerEdit_Validated;
            // 
            // filterTypeComboBoxEdit
            // 
            filterTypeComboBoxEdit.Location = new Point(15, 117);
            filterTypeComboBoxEdit.Name = "filterTypeComboBoxEdit";
            filterTypeComboBoxEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            filterTypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            filterTypeComboBoxEdit.Size = new Size(108, 20);
            filterTypeComboBoxEdit.TabIndex = 6;
            filterTypeComboBoxEdit.SelectedValueChanged += filterTypeComboBoxEdit_SelectedValueChanged;
            // 
            // scheduleFlowLayoutPanel
            // 
            scheduleFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            scheduleFlowLayoutPanel.AutoSize = true;
            scheduleFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            scheduleFlowLayoutPanel.Controls.Add(scheduleLabelControl);
            scheduleFlowLayoutPanel.Controls.Add(scheduleComboBoxEdit);
            scheduleFlowLayoutPanel.Controls.Add(specificDateEdit);
            scheduleFlowLayoutPanel.Controls.Add(timesFlowLayoutPanel);
            scheduleFlowLayoutPanel.Controls.Add(periodFlowLayoutPanel);
            scheduleFlowLayoutPanel.Location = new Point(4, 144);
            scheduleFlowLayoutPanel.MinimumSize = new Size(414, 0);
            scheduleFlowLayoutPanel.Name = "scheduleFlowLayoutPanel";
            scheduleFlowLayoutPanel.Size = new Size(414, 58);
            scheduleFlowLayoutPanel.TabIndex = 8;
            // 
            // scheduleLabelControl
            // 
            scheduleLabelControl.Anchor = AnchorStyles.Left;
            scheduleLabelControl.Appearance.FontStyleDelta = FontStyle.Bold;
            scheduleLabelControl.Appearance.Options.UseFont = true;
            scheduleLabelControl.ImageAlignToText = ImageAlignToText.RightCenter;
            scheduleLabelControl.Location = new Point(3, 6);
            scheduleLabelControl.Name = "scheduleLabelControl";
            scheduleLabelControl.Size = new Size(51, 13);
            scheduleLabelControl.TabIndex = 0;
            scheduleLabelControl.Text = "Schedule";
            // 
            // scheduleComboBoxEdit
            // 
            scheduleComboBoxEdit.Anchor = AnchorStyles.Left;
            scheduleComboBoxEdit.Location = new Point(60, 3);
            scheduleComboBoxEdit.Name = "scheduleComboBoxEdit";
            scheduleComboBoxEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            scheduleComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            scheduleComboBoxEdit.Size = new Size(125, 20);
            scheduleComboBoxEdit.TabIndex = 1;
            scheduleComboBoxEdit.SelectedIndexChanged += scheduleComboBoxEdit_SelectedIndexChanged;
            // 
            // specificDateEdit
            // 
            specificDateEdit.EditValue = null;
            specificDateEdit.Location = new Point(191, 3);
            specificDateEdit.Name = "specificDateEdit";
            specificDateEdit.Properties.AllowNullInput = DefaultBoolean.False;
            specificDateEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            specificDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            specificDateEdit.Properties.Mask.EditMask = "g";
            specificDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            specificDateEdit.Size = new Size(127, 20);
            specificDateEdit.TabIndex = 2;
            specificDateEdit.Validated += dateEdit_Validated;
            // 
            // timesFlowLayoutPanel
            // 
            timesFlowLayoutPanel.AutoSize = true;
            timesFlowLayoutPanel.Controls.Add(atLabelControl);
            timesFlowLayoutPanel.Controls.Add(addTimeHyperlinkLabelControl);
            scheduleFlowLayoutPanel.SetFlowBreak(timesFlowLayoutPanel, true);
            timesFlowLayoutPanel.Location = new Point(332, 3);
            timesFlowLayoutPanel.Margin = new Padding(11, 3, 3, 3);
            timesFlowLayoutPanel.Name = "timesFlowLayoutPanel";
            timesFlowLayoutPanel.Size = new Size(32, 19);
            timesFlowLayoutPanel.TabIndex = 3;
            // 
            // atLabelControl
            // 
            atLabelControl.Anchor = AnchorStyles.Left;
            atLabelControl.Location = new Point(3, 3);
            atLabelControl.Name = "atLabelControl";
            atLabelControl.Size = new Size(10, 13);
            atLabelControl.TabIndex = 0;
            atLabelControl.Text = "at";
            // 
            // addTimeHyperlinkLabelControl
            // 
            addTimeHyperlinkLabelControl.Anchor = AnchorStyles.Left;
            addTimeHyperlinkLabelControl.Appearance.Image = Resources.uac_add_green;
            addTimeHyperlinkLabelControl.Appearance.Options.UseImage = true;
            addTimeHyperlinkLabelControl.Cursor = Cursors.Hand;
            addTimeHyperlinkLabelControl.Location = new Point(19, 4);
            addTimeHyperlinkLabelControl.Name = "addTimeHyperlinkLabelControl";
            addTimeHyperlinkLabelControl.Size = new Size(10, 10);
            addTimeHyperlinkLabelControl.TabIndex = 1;
            addTimeHyperlinkLabelControl.Click += addTimeHyperlinkLabelControl_Click;
            // 
            // periodFlowLayoutPanel
            // 
            periodFlowLayoutPanel.AutoSize = true;
            periodFlowLayoutPanel.Controls.Add(periodLabelControl);
            periodFlowLayoutPanel.Controls.Add(scheduleStartDateEdit);
            periodFlowLayoutPanel.Controls.Add(dashLabelControl);
            periodFlowLayoutPanel.Controls.Add(scheduleEndDateEdit);
            periodFlowLayoutPanel.Location = new Point(11, 29);
            periodFlowLayoutPanel.Margin = new Padding(11, 3, 3, 3);
            periodFlowLayoutPanel.Name = "periodFlowLayoutPanel";
            periodFlowLayoutPanel.Size = new Size(312, 26);
            periodFlowLayoutPanel.TabIndex = 4;
            // 
            // periodLabelControl
            // 
            periodLabelControl.Anchor = AnchorStyles.Left;
            periodLabelControl.Location = new Point(3, 6);
            periodLabelControl.Name = "periodLabelControl";
            periodLabelControl.Size = new Size(30, 13);
            periodLabelControl.TabIndex = 0;
            periodLabelControl.Text = "Period";
            // 
            // scheduleStartDateEdit
            // 
            scheduleStartDateEdit.EditValue = null;
            scheduleStartDateEdit.Location = new Point(39, 3);
            scheduleStartDateEdit.Name = "scheduleStartDateEdit";
            scheduleStartDateEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            scheduleStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            scheduleStartDateEdit.Properties.Mask.EditMask = "g";
            scheduleStartDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            scheduleStartDateEdit.Size = new Size(127, 20);
            scheduleStartDateEdit.TabIndex = 1;
            scheduleStartDateEdit.Validated += dailyDateEdit_Validated;
            // 
            // dashLabelControl
            // 
            dashLabelControl.Anchor = AnchorStyles.Left;
            dashLabelControl.Location = new Point(172, 6);
            dashLabelControl.Name = "dashLabelControl";
            dashLabelControl.Size = new Size(4, 13);
            dashLabelControl.TabIndex = 2;
            dashLabelControl.Text = "-";
            // 
            // scheduleEndDateEdit
            // 
            scheduleEndDateEdit.EditValue = null;
            scheduleEndDateEdit.Location = new Point(182, 3);
            scheduleEndDateEdit.Name = "scheduleEndDateEdit";
            scheduleEndDateEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            scheduleEndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            scheduleEndDateEdit.Properties.Mask.EditMask = "g";
            scheduleEndDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            scheduleEndDateEdit.Size = new Size(127, 20);
            scheduleEndDateEdit.TabIndex = 3;
            scheduleEndDateEdit.Validated += dailyDateEdit_Validated;
            // 
            // sendToLabelControl
            // 
            sendToLabelControl.Appearance.FontStyleDelta = FontStyle.Bold;
            sendToLabelControl.Appearance.Options.UseFont = true;
            sendToLabelControl.Location = new Point(7, 100);
            sendToLabelControl.Name = "sendToLabelControl";
            sendToLabelControl.Size = new Size(29, 13);
            sendToLabelControl.TabIndex = 5;
            sendToLabelControl.Text = "Filter";
            // 
            // showAtLabelControl
            // 
            showAtLabelControl.Appearance.FontStyleDelta = FontStyle.Bold;
            showAtLabelControl.Appearance.Options.UseFont = true;
            showAtLabelControl.Location = new Point(7, 4);
            showAtLabelControl.Name = "showAtLabelControl";
            showAtLabelControl.Size = new Size(44, 13);
            showAtLabelControl.TabIndex = 0;
            showAtLabelControl.Text = "Send as";
            // 
            // cancelSimpleButton
            // 
            cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelSimpleButton.Location = new Point(246, 3);
            cancelSimpleButton.Name = "cancelSimpleButton";
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.TabIndex = 3;
            cancelSimpleButton.Text = "Cancel";
            cancelSimpleButton.Click += cancelSimpleButton_Click;
            // 
            // validationProvider
            // 
            validationProvider.ValidateHiddenControls = false;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(groupControl, 0, 0);
            tableLayoutPanel.Controls.Add(buttonsFlowLayoutPanel, 1, 1);
            tableLayoutPanel.Controls.Add(helpHyperlinkLabelControl, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.Padding = new Padding(9);
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(456, 554);
            tableLayoutPanel.TabIndex = 0;
            // 
            // buttonsFlowLayoutPanel
            // 
            buttonsFlowLayoutPanel.Anchor = AnchorStyles.Left;
            buttonsFlowLayoutPanel.AutoSize = true;
            buttonsFlowLayoutPanel.Controls.Add(historySimpleButton);
            buttonsFlowLayoutPanel.Controls.Add(resendSimpleButton);
            buttonsFlowLayoutPanel.Controls.Add(saveSimpleButton);
            buttonsFlowLayoutPanel.Controls.Add(cancelSimpleButton);
            buttonsFlowLayoutPanel.Location = new Point(120, 513);
            buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            buttonsFlowLayoutPanel.Size = new Size(324, 29);
            buttonsFlowLayoutPanel.TabIndex = 2;
            buttonsFlowLayoutPanel.WrapContents = false;
            // 
            // historySimpleButton
            // 
            historySimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            historySimpleButton.Location = new Point(3, 3);
            historySimpleButton.Name = "historySimpleButton";
            historySimpleButton.Size = new Size(75, 23);
            historySimpleButton.TabIndex = 0;
            historySimpleButton.Text = "History";
            historySimpleButton.Click += historySimpleButton_Click;
            // 
            // resendSimpleButton
            // 
            resendSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            resendSimpleButton.Location = new Point(84, 3);
            resendSimpleButton.Name = "resendSimpleButton";
            resendSimpleButton.Size = new Size(75, 23);
            resendSimpleButton.TabIndex = 1;
            resendSimpleButton.Text = "Resend";
            resendSimpleButton.Click += resendSimpleButton_Click;
            // 
            // saveSimpleButton
            // 
            saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveSimpleButton.Location = new Point(165, 3);
            saveSimpleButton.Name = "saveSimpleButton";
            saveSimpleButton.Size = new Size(75, 23);
            saveSimpleButton.TabIndex = 2;
            saveSimpleButton.Text = "Send";
            saveSimpleButton.Click += saveSimpleButton_Click;
            // 
            // helpHyperlinkLabelControl
            // 
            helpHyperlinkLabelControl.Anchor = AnchorStyles.Left;
            helpHyperlinkLabelControl.Appearance.Image = Resources.knowledgebasearticle;
            helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
            helpHyperlinkLabelControl.Cursor = Cursors.Hand;
            helpHyperlinkLabelControl.ImageAlignToText = ImageAlignToText.LeftCenter;
            helpHyperlinkLabelControl.Location = new Point(12, 517);
            helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
            helpHyperlinkLabelControl.Size = new Size(42, 20);
            helpHyperlinkLabelControl.TabIndex = 1;
            helpHyperlinkLabelControl.Text = "Help";
            helpHyperlinkLabelControl.Click += helpHyperlinkLabelControl_Click;
            // 
            // PlayerNotificationForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(456, 554);
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "PlayerNotificationForm";
            Text = "Send notification";
            Load += PlayerNotificationForm_Load;
            ((System.ComponentModel.ISupportInitialize) groupControl).EndInit();
            groupControl.ResumeLayout(false);
            groupControl.PerformLayout();
            innerTableLayoutPanel.ResumeLayout(false);
            innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) bottomPanelControl).EndInit();
            bottomPanelControl.ResumeLayout(false);
            bottomPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) messagesTabControl).EndInit();
            messagesTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) pictureEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) topPanelControl).EndInit();
            topPanelControl.ResumeLayout(false);
            topPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) pushToMobileAppComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) onlineInAppComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) pushToMobileAppCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) onlineInAppCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) smsCheckEdit.Properties).EndInit();
            filterTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) playersPopupContainerEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) filterTypeComboBoxEdit.Properties).EndInit();
            scheduleFlowLayoutPanel.ResumeLayout(false);
            scheduleFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) scheduleComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) specificDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize) specificDateEdit.Properties).EndInit();
            timesFlowLayoutPanel.ResumeLayout(false);
            timesFlowLayoutPanel.PerformLayout();
            periodFlowLayoutPanel.ResumeLayout(false);
            periodFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) scheduleStartDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize) scheduleStartDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) scheduleEndDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize) scheduleEndDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) validationProvider).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            buttonsFlowLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
