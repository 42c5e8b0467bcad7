/*
 * A DevExpress dialog that shows slot statistics held in a ViewStatisticsBean for a game, a game
 * machine, a room or a game session. The constructor hands the bean this form's OnLoad callback
 * and subscribes to time offset changes. The Load handler hides the header rows that do not apply
 * to the bean's StatisticsType. When the bean reports that loading has finished, OnLoad moves to
 * the UI thread and Init fills the labels and binds the records to the grid. Changing the view
 * mode clears the form and the bean's statistics before asking the bean to switch mode, and
 * closing the form drops the time offset subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics {

    internal class ViewSlotStatisticForm : BaseForm {

        /// <summary>
        /// Info messages that Init shows, one per statistics type, when the loaded record
        /// collection is empty; the form then closes.
        /// </summary>
        private const String GAME_HAS_NO_STATISTICS = "Game has no statistics";
        private const String CURRENT_GAME_MACHINE_HAS_NO_STATISTIC = "Current game machine has no statistic.";
        private const String ROOM_HAS_NO_STATISTICS = "Room has no statistics";
        private const String CURRENT_SESSION_HAS_NO_STATISTIC = "Current session has no statistic.";

        /// <summary>
        /// Matches the numeric HeaderLevel of a BLNumberStatistics row. FIRST and SECOND enlarge
        /// and bold the Parameter cell, and NONE leaves it unchanged. Any other number is still
        /// cast to this enum and throws in numberStatisticsGridView_RowCellStyle.
        /// </summary>
        private enum HeaderLevel {
            FIRST = 1,
            SECOND = 2,
            NONE = 3
        }

        /// <summary>
        /// Shared with the loader. The form reads Statistics, StatisticsType, Face, GameCaption and
        /// the nickname fields, sets OnLoad, and clears Statistics when the view mode changes.
        /// </summary>
        private readonly ViewStatisticsBean bean;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.RadioGroup showModeRadioGroup;
        private DevExpress.XtraEditors.LabelControl parametersLabelControl;
        protected DevExpress.XtraEditors.LabelControl playerNicknameLabelControl;
        protected DevExpress.XtraEditors.LabelControl gameLabelControl;
        protected DevExpress.XtraEditors.LabelControl machineNameLabelControl;
        private DevExpress.XtraEditors.LabelControl roomLabelControl;
        private DevExpress.XtraEditors.LabelControl statisticsPeriodLabelControl;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraEditors.LabelControl descriptionLabelControl;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView numberStatisticsGridView;
        protected DevExpress.XtraEditors.SimpleButton exportSimpleButton;
        protected DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem roomLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem gameLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem machineLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem parametersLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem playerNicknameLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem statisticsPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem gridLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem descriptionTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem descriptionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup showModeLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem showModeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup statisticsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup descriptionLayoutControlGroup;
        private GridColumn parameterGridColumn;
        private GridColumn valueGridColumn;

        private DevExpress.XtraEditors.LabelControl faceLabelControl;
        private LayoutControlItem faceLayoutControlItem;

        /// <summary>
        /// The FieldName values bind the two columns to the ParameterName and ParameterValue
        /// properties of the bound rows. The form starts empty, with the grid and the description
        /// hidden until Init has data to show.
        /// </summary>
        private ViewSlotStatisticForm() {
            this.InitializeComponent();

            this.parameterGridColumn.FieldName = "ParameterName";
            this.valueGridColumn.FieldName = "ParameterValue";

            this.Reset();
            this.ShowGrid(false);
            this.ShowDescription(false);

            this.numberStatisticsGridView.OptionsSelection.MultiSelect = true;
        }

        /// <summary>
        /// Chains to this() so every control exists before the bean is stored. OnLoad is assigned,
        /// not added, so only the most recently built form receives the bean's load callback. The
        /// TimeZoneManager subscription is removed in ViewSlotStatisticForm_FormClosing.
        /// </summary>
        public ViewSlotStatisticForm(ViewStatisticsBean bean) : this() {
            this.bean = bean;
            bean.OnLoad = OnLoad;

            TimeZoneManager.Instance.OnTimeOffsetChanged += TimeZoneManager_OnTimeOffsetChanged;
        }

        /// <summary>
        /// Clears only what Init fills. The face, game and nickname labels are set in the Load
        /// handler and are kept. Export and the mode radio group stay disabled until the next
        /// successful OnLoad.
        /// </summary>
        private void Reset() {
            this.roomLabelControl.Text = String.Empty;
            this.machineNameLabelControl.Text = String.Empty;
            this.parametersLabelControl.Text = String.Empty;
            this.statisticsPeriodLabelControl.Text = String.Empty;
            this.descriptionMemoEdit.Text = String.Empty;

            this.gridControl.DataSource = null;

            this.EnableExportButton(false);
        }

        private void SetParameters(String parameters) {
            this.parametersLabelControl.Text = parameters;
        }

        private void SetRoomName(String roomName) {
            this.roomLabelControl.Text = roomName;
        }

        private void SetMachineName(String mashineName) {
            this.machineNameLabelControl.Text = mashineName;
        }

        /// <summary>
        /// Export and the mode switch are enabled and disabled together, so the mode cannot be
        /// changed again while a reload is pending.
        /// </summary>
        private void EnableExportButton(Boolean enabled) {
            this.exportSimpleButton.Enabled = enabled;
            this.showModeRadioGroup.Enabled = enabled;
        }

        private void ShowLayoutItem(BaseLayoutItem layoutItem, Boolean visible) {
            DevExpressControlHelper.ShowLayoutItem(layoutItem, visible);
        }

        private void HideLayoutItem(BaseLayoutItem layoutItem) {
            this.ShowLayoutItem(layoutItem, false);
        }

        private void ShowGrid(Boolean visible) {
            this.ShowLayoutItem(this.gridLayoutControlItem, visible);
        }

        private void ShowDescription(Boolean visible) {
            this.ShowLayoutItem(this.descriptionLayoutControlGroup, visible);
        }

        private void HideMachineName() {
            this.HideLayoutItem(machineLayoutControlItem);
        }

        private void HideParameters() {
            this.HideLayoutItem(parametersLayoutControlItem);
        }

        private void HideShowMode() {
            this.HideLayoutItem(showModeLayoutControlGroup);
        }

        private void HideRoomName() {
            this.HideLayoutItem(roomLayoutControlItem);
        }

        private void HideNickname() {
            this.HideLayoutItem(playerNicknameLayoutControlItem);
        }

        /// <summary>
        /// The label gets text only when the statistics exist and both bounds are present;
        /// otherwise it is set to null. Both dates pass through TimeZoneManager.GetLocal, giving
        /// the form "From &lt;local start&gt; to &lt;local end&gt;". That is why this method runs
        /// again whenever the time offset changes.
        /// </summary>
        private void UpdateStatisticPeriod() {
            String statisticsPeriod = null;

            BLStatisticsRecords statistics = this.bean.Statistics;

            DateTime? periodFrom = statistics?.PeriodFrom;
            DateTime? periodTo = statistics?.PeriodTo;

            if (periodFrom != null && periodTo != null) {
                statisticsPeriod = String.Format("From {0} to {1}", TimeZoneManager.Instance.GetLocal(periodFrom.Value), TimeZoneManager.Instance.GetLocal(periodTo.Value));
            }

            this.statisticsPeriodLabelControl.Text = statisticsPeriod;
        }

        /// <summary>
        /// Runs on the UI thread from OnLoad. Each case casts Statistics to the concrete record
        /// class for the type, so a mismatched object throws InvalidCastException. For GameMachine,
        /// room and parameters are filled only when ShowRoomFeature is set, matching the Load
        /// handler, which hides those rows otherwise. For Game, only the period is filled.
        /// </summary>
        private void Init() {
            this.UpdateStatisticPeriod();

            BLStatisticsRecords statisticsRecords = bean.Statistics;

            String haveNoStatisticText;

            SlotStatisticsType statisticsType = bean.StatisticsType;
            switch (statisticsType) {
                case SlotStatisticsType.Game:
                    haveNoStatisticText = GAME_HAS_NO_STATISTICS;
                    break;
                case SlotStatisticsType.GameMachine:
                    haveNoStatisticText = CURRENT_GAME_MACHINE_HAS_NO_STATISTIC;

                    BLGameMachineStatistics gameMachineStatistics = (BLGameMachineStatistics) statisticsRecords;
                    this.SetMachineName(gameMachineStatistics.MachineName);

                    if (this.bean.ShowRoomFeature) {
                        this.SetRoomName(gameMachineStatistics.RoomName);
                        this.SetParameters(gameMachineStatistics.Parameters);
                    }
                    break;
                case SlotStatisticsType.Room:
                    haveNoStatisticText = ROOM_HAS_NO_STATISTICS;
                    BLGameRoomStatistics gameRoomStatistics = (BLGameRoomStatistics) statisticsRecords;
                    this.SetRoomName(gameRoomStatistics.RoomName);
                    this.SetParameters(gameRoomStatistics.Parameters);
                    break;
                case SlotStatisticsType.GameSession:
                    haveNoStatisticText = CURRENT_SESSION_HAS_NO_STATISTIC;
                    BLGameSessionStatistics gameSessionStatistics = (BLGameSessionStatistics) statisticsRecords;
                    this.SetRoomName(gameSessionStatistics.RoomName);
                    this.SetMachineName(gameSessionStatistics.MachineName);
                    break;

                default:
                    throw new TorsatraException("Unknown slot statistics type: " + statisticsType.ToString());
            }

            // An empty record set shows the type-specific message and closes the form. The grid
            // stays hidden and the rest of Init is skipped.
            ICollection<BLBaseStatisticsRecord> records = statisticsRecords.StatisticsRecords;
            if (CollectionUtils.IsEmpty(records)) {
                MessageHelper.ShowInfoMessage(haveNoStatisticText);
                this.Close();
                return;
            }

            // Only the first record's type is checked, and the whole collection is then converted
            // to a list of BLNumberStatistics. The description panel is shown only for that kind
            // of record.
            BLBaseStatisticsRecord firstElement = CollectionUtils.GetFirstElement(records);
            if (firstElement is BLNumberStatistics) {
                this.gridControl.MainView = this.numberStatisticsGridView;
                this.gridControl.DataSource = Converters.ToGenericList<BLNumberStatistics>(records);
                this.ShowDescription(true);
            } else {
                throw new TorsatraException("Unsupported type: " + firstElement.GetType());
            }

            // Focuses the first row so the description memo can follow it through
            // numberStatisticsGridView_FocusedRowChanged. BestFitColumns then sizes the columns to
            // the newly bound values.
            GridView gridView = (GridView)this.gridControl.MainView;
            gridView.FocusedRowHandle = 0;
            gridView.BestFitColumns();

            this.ShowGrid(true);
        }

        /// <summary>
        /// The bean may call this from another thread. Invoke runs the body on the UI thread and
        /// blocks the caller until it finishes. If loading fails (false), the form shows an error
        /// and closes.
        /// </summary>
        private void OnLoad(Boolean isLoad) {
            this.Invoke(new MethodInvoker(() => {
                if (isLoad) {
                    this.Init();
                    this.EnableExportButton(true);
                } else {
                    this.EnableExportButton(false);
                    MessageHelper.ShowErrorMessage(Resources.ERR_LOAD_STATISTIC);
                    this.Close();
                }
            }));
        }

        /// <summary>
        /// Index 0, the first radio item (only machines using General Game parameters), passes true
        /// to ChangeMode; index 1 (all machines) passes false. Reset also disables this radio group
        /// until OnLoad(true) re-enables it. If ChangeMode is unset, the form simply stays cleared.
        /// </summary>
        private void showModeRadioGroup_SelectedIndexChanged(Object sender, EventArgs e) {
            this.Reset();
            this.bean.Statistics = null;
            this.bean.ChangeMode?.Invoke(this.showModeRadioGroup.SelectedIndex == 0);
        }

        /// <summary>
        /// Hides the rows that do not apply to each type. The face row is shown only when Face is
        /// non-empty. The view options group stays visible only for Game, the one case that does
        /// not call HideShowMode.
        /// </summary>
        private void ViewSlotStatisticForm_Load(Object sender, EventArgs e) {
            DevExpressControlHelper.ShowLayoutItem(faceLayoutControlItem, !string.IsNullOrEmpty(bean.Face));
            faceLabelControl.Text = this.bean.Face;
            this.gameLabelControl.Text = bean.GameCaption;

            SlotStatisticsType statisticsType = bean.StatisticsType;
            switch (statisticsType) {
                case SlotStatisticsType.Game:
                    this.HideRoomName();
                    this.HideMachineName();
                    this.HideParameters();
                    this.HideNickname();
                    break;
                case SlotStatisticsType.GameMachine:
                    if (!this.bean.ShowRoomFeature) {
                        this.HideRoomName();
                        this.HideParameters();
                    }
                    this.HideNickname();
                    this.HideShowMode();
                    break;

                case SlotStatisticsType.Room:
                    this.HideMachineName();
                    this.HideNickname();
                    this.HideShowMode();
                    break;

                case SlotStatisticsType.GameSession:
                    this.HideRoomName();
                    this.HideParameters();
                    this.HideShowMode();
                    // The caption changes with IsBot; the value is the nickname in either case.
                    this.playerNicknameLayoutControlItem.Text = bean.IsBot ? "Bot Nickname:" : "Player Nickname:";
                    this.playerNicknameLabelControl.Text = bean.PlayerNickname;
                    break;
                default:
                    throw new TorsatraException("Unknown slot statistics type: " + statisticsType.ToString());
            }

            // Taken after the rows are hidden, so the user cannot shrink the form below its size
            // at load time.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        /// <summary>
        /// Redraws the period in the new offset; the grid values are not affected.
        /// </summary>
        private void TimeZoneManager_OnTimeOffsetChanged(Object sender, EventArgs e) {
            this.UpdateStatisticPeriod();
        }

        /// <summary>
        /// GetFocusedRow returns null when no row is focused, for example in an empty grid, and the
        /// description is then cleared.
        /// </summary>
        private void numberStatisticsGridView_FocusedRowChanged(Object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            BLNumberStatistics data = (BLNumberStatistics) this.numberStatisticsGridView.GetFocusedRow();
            this.descriptionMemoEdit.Text = (data != null) ? data.ParameterDescription : string.Empty;
        }

        /// <summary>
        /// Only the Parameter column is restyled; Value cells keep the default appearance. Example:
        /// with a 9 pt cell font, a FIRST row is drawn at 13 pt bold and a SECOND row at 10 pt
        /// bold. Rows with no HeaderLevel, or with NONE, return early.
        /// </summary>
        private void numberStatisticsGridView_RowCellStyle(Object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
            if (e.Column != this.parameterGridColumn) {
                return;
            }

            BLNumberStatistics data = (BLNumberStatistics) this.numberStatisticsGridView.GetRow(e.RowHandle);

            HeaderLevel? headerLevel = data.HeaderLevel.HasValue ? (HeaderLevel) data.HeaderLevel.Value : (HeaderLevel?) null;
            if (headerLevel == null || headerLevel == HeaderLevel.NONE) {
                return;
            }

            Int32 fontSizeDelta;
            switch (headerLevel) {
                case HeaderLevel.FIRST:
                    fontSizeDelta = 4;
                    break;
                case HeaderLevel.SECOND:
                    fontSizeDelta = 1;
                    break;
                default:
                    throw new TorsatraException("Unsupported header level: " + headerLevel.ToString());
            }

            Font font = e.Appearance.Font;
            e.Appearance.Font = new Font(font.FontFamily, font.Size + fontSizeDelta, FontStyle.Bold);
        }

        /// <summary>
        /// Exports the grid's current MainView, which Init sets to numberStatisticsGridView.
        /// </summary>
        private void exportSimpleButton_Click(Object sender, EventArgs e) {
            ExportUtils.ExportToXls(this.gridControl.MainView);
        }

        private void closeSimpleButton_Click(Object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// TimeZoneManager.Instance is a shared singleton. Unsubscribing here stops it from calling
        /// UpdateStatisticPeriod on a closed form.
        /// </summary>
        private void ViewSlotStatisticForm_FormClosing(Object sender, FormClosingEventArgs e) {
            TimeZoneManager.Instance.OnTimeOffsetChanged -= TimeZoneManager_OnTimeOffsetChanged;
        }

        protected override void Dispose(Boolean disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The order of the two radio items sets the index meaning used in
        /// showModeRadioGroup_SelectedIndexChanged. The export button starts disabled, and the
        /// grid, mode, button, Load and FormClosing handlers are all wired here.
        /// </summary>
        private void InitializeComponent() {
            this.showModeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.faceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.numberStatisticsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.parameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.descriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.statisticsPeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.roomLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.machineNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.parametersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.playerNicknameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.roomLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.machineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playerNicknameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statisticsPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.showModeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.showModeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statisticsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.descriptionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.descriptionTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.descriptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.faceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.exportSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.showModeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberStatisticsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerNicknameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showModeLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showModeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // showModeRadioGroup
            // 
            this.showModeRadioGroup.Location = new System.Drawing.Point(15, 135);
            this.showModeRadioGroup.Name = "showModeRadioGroup";
            this.showModeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.showModeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.showModeRadioGroup.Properties.Appearance.Options.UseTextOptions = true;
            this.showModeRadioGroup.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.showModeRadioGroup.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showModeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.showModeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Show consolidated stats ONLY for machines which are using General Game parameters"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Show consolidated stats for ALL machines")});
            this.showModeRadioGroup.Size = new System.Drawing.Size(400, 62);
            this.showModeRadioGroup.StyleController = this.layoutControl;
            this.showModeRadioGroup.TabIndex = 5;
            this.showModeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.showModeRadioGroup_SelectedIndexChanged);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.faceLabelControl);
            this.layoutControl.Controls.Add(this.showModeRadioGroup);
            this.layoutControl.Controls.Add(this.descriptionMemoEdit);
            this.layoutControl.Controls.Add(this.gridControl);
            this.layoutControl.Controls.Add(this.descriptionLabelControl);
            this.layoutControl.Controls.Add(this.gameLabelControl);
            this.layoutControl.Controls.Add(this.statisticsPeriodLabelControl);
            this.layoutControl.Controls.Add(this.roomLabelControl);
            this.layoutControl.Controls.Add(this.machineNameLabelControl);
            this.layoutControl.Controls.Add(this.parametersLabelControl);
            this.layoutControl.Controls.Add(this.playerNicknameLabelControl);
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(430, 484);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // faceLabelControl
            // 
            this.faceLabelControl.Location = new System.Drawing.Point(98, 12);
            this.faceLabelControl.Name = "faceLabelControl";
            this.faceLabelControl.Size = new System.Drawing.Size(21, 13);
            this.faceLabelControl.StyleController = this.layoutControl;
            this.faceLabelControl.TabIndex = 10;
            this.faceLabelControl.Text = "face";
            // 
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.EditValue = "";
            this.descriptionMemoEdit.Location = new System.Drawing.Point(15, 413);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.descriptionMemoEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.descriptionMemoEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.descriptionMemoEdit.Properties.ReadOnly = true;
            this.descriptionMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.descriptionMemoEdit.Size = new System.Drawing.Size(400, 56);
            this.descriptionMemoEdit.StyleController = this.layoutControl;
            this.descriptionMemoEdit.TabIndex = 9;
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(15, 242);
            this.gridControl.MainView = this.numberStatisticsGridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(400, 150);
            this.gridControl.TabIndex = 7;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.numberStatisticsGridView});
            // 
            // numberStatisticsGridView
            // 
            this.numberStatisticsGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.numberStatisticsGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.numberStatisticsGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.numberStatisticsGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.numberStatisticsGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.numberStatisticsGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.numberStatisticsGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.numberStatisticsGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.numberStatisticsGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.numberStatisticsGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.numberStatisticsGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.numberStatisticsGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.numberStatisticsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.parameterGridColumn,
            this.valueGridColumn});
            this.numberStatisticsGridView.GridControl = this.gridControl;
            this.numberStatisticsGridView.Name = "numberStatisticsGridView";
            this.numberStatisticsGridView.OptionsBehavior.Editable = false;
            this.numberStatisticsGridView.OptionsBehavior.ReadOnly = true;
            this.numberStatisticsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.numberStatisticsGridView.OptionsCustomization.AllowFilter = false;
            this.numberStatisticsGridView.OptionsCustomization.AllowGroup = false;
            this.numberStatisticsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.numberStatisticsGridView.OptionsMenu.EnableColumnMenu = false;
            this.numberStatisticsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.numberStatisticsGridView.OptionsView.ShowGroupPanel = false;
            this.numberStatisticsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.numberStatisticsGridView_RowCellStyle);
            this.numberStatisticsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.numberStatisticsGridView_FocusedRowChanged);
            // 
            // parameterGridColumn
            // 
            this.parameterGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.parameterGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.parameterGridColumn.Caption = "Parameter";
            this.parameterGridColumn.Name = "parameterGridColumn";
            this.parameterGridColumn.Visible = true;
            this.parameterGridColumn.VisibleIndex = 0;
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.valueGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.valueGridColumn.Caption = "Value";
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 1;
            // 
            // descriptionLabelControl
            // 
            this.descriptionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.descriptionLabelControl.Location = new System.Drawing.Point(15, 396);
            this.descriptionLabelControl.Name = "descriptionLabelControl";
            this.descriptionLabelControl.Size = new System.Drawing.Size(400, 13);
            this.descriptionLabelControl.StyleController = this.layoutControl;
            this.descriptionLabelControl.TabIndex = 8;
            this.descriptionLabelControl.Text = "Parameter description:";
            // 
            // gameLabelControl
            // 
            this.gameLabelControl.Location = new System.Drawing.Point(98, 29);
            this.gameLabelControl.Name = "gameLabelControl";
            this.gameLabelControl.Size = new System.Drawing.Size(26, 13);
            this.gameLabelControl.StyleController = this.layoutControl;
            this.gameLabelControl.TabIndex = 0;
            this.gameLabelControl.Text = "game";
            // 
            // statisticsPeriodLabelControl
            // 
            this.statisticsPeriodLabelControl.Location = new System.Drawing.Point(98, 204);
            this.statisticsPeriodLabelControl.Name = "statisticsPeriodLabelControl";
            this.statisticsPeriodLabelControl.Size = new System.Drawing.Size(30, 13);
            this.statisticsPeriodLabelControl.StyleController = this.layoutControl;
            this.statisticsPeriodLabelControl.TabIndex = 6;
            this.statisticsPeriodLabelControl.Text = "period";
            // 
            // roomLabelControl
            // 
            this.roomLabelControl.Location = new System.Drawing.Point(98, 46);
            this.roomLabelControl.Name = "roomLabelControl";
            this.roomLabelControl.Size = new System.Drawing.Size(51, 13);
            this.roomLabelControl.StyleController = this.layoutControl;
            this.roomLabelControl.TabIndex = 1;
            this.roomLabelControl.Text = "roomName";
            // 
            // machineNameLabelControl
            // 
            this.machineNameLabelControl.Location = new System.Drawing.Point(98, 63);
            this.machineNameLabelControl.Name = "machineNameLabelControl";
            this.machineNameLabelControl.Size = new System.Drawing.Size(66, 13);
            this.machineNameLabelControl.StyleController = this.layoutControl;
            this.machineNameLabelControl.TabIndex = 2;
            this.machineNameLabelControl.Text = "machineName";
            // 
            // parametersLabelControl
            // 
            this.parametersLabelControl.Location = new System.Drawing.Point(98, 80);
            this.parametersLabelControl.Name = "parametersLabelControl";
            this.parametersLabelControl.Size = new System.Drawing.Size(55, 13);
            this.parametersLabelControl.StyleController = this.layoutControl;
            this.parametersLabelControl.TabIndex = 3;
            this.parametersLabelControl.Text = "parameters";
            // 
            // playerNicknameLabelControl
            // 
            this.playerNicknameLabelControl.Location = new System.Drawing.Point(98, 97);
            this.playerNicknameLabelControl.Name = "playerNicknameLabelControl";
            this.playerNicknameLabelControl.Size = new System.Drawing.Size(75, 13);
            this.playerNicknameLabelControl.StyleController = this.layoutControl;
            this.playerNicknameLabelControl.TabIndex = 4;
            this.playerNicknameLabelControl.Text = "playerNickname";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.roomLayoutControlItem,
            this.gameLayoutControlItem,
            this.machineLayoutControlItem,
            this.parametersLayoutControlItem,
            this.playerNicknameLayoutControlItem,
            this.statisticsPeriodLayoutControlItem,
            this.showModeLayoutControlGroup,
            this.statisticsLayoutControlGroup,
            this.faceLayoutControlItem});
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(430, 484);
            this.layoutControlGroup.TextVisible = false;
            // 
            // roomLayoutControlItem
            // 
            this.roomLayoutControlItem.Control = this.roomLabelControl;
            this.roomLayoutControlItem.CustomizationFormText = "Room:";
            this.roomLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this.roomLayoutControlItem.Name = "roomLayoutControlItem";
            this.roomLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.roomLayoutControlItem.Text = "Room:";
            this.roomLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // gameLayoutControlItem
            // 
            this.gameLayoutControlItem.Control = this.gameLabelControl;
            this.gameLayoutControlItem.CustomizationFormText = "Game:";
            this.gameLayoutControlItem.Location = new System.Drawing.Point(0, 17);
            this.gameLayoutControlItem.Name = "gameLayoutControlItem";
            this.gameLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.gameLayoutControlItem.Text = "Game:";
            this.gameLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // machineLayoutControlItem
            // 
            this.machineLayoutControlItem.Control = this.machineNameLabelControl;
            this.machineLayoutControlItem.CustomizationFormText = "Machine:";
            this.machineLayoutControlItem.Location = new System.Drawing.Point(0, 51);
            this.machineLayoutControlItem.Name = "machineLayoutControlItem";
            this.machineLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.machineLayoutControlItem.Text = "Machine:";
            this.machineLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // parametersLayoutControlItem
            // 
            this.parametersLayoutControlItem.Control = this.parametersLabelControl;
            this.parametersLayoutControlItem.CustomizationFormText = "Parameters:";
            this.parametersLayoutControlItem.Location = new System.Drawing.Point(0, 68);
            this.parametersLayoutControlItem.Name = "parametersLayoutControlItem";
            this.parametersLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.parametersLayoutControlItem.Text = "Parameters:";
            this.parametersLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // playerNicknameLayoutControlItem
            // 
            this.playerNicknameLayoutControlItem.Control = this.playerNicknameLabelControl;
            this.playerNicknameLayoutControlItem.CustomizationFormText = "Player Nickname:";
            this.playerNicknameLayoutControlItem.Location = new System.Drawing.Point(0, 85);
            this.playerNicknameLayoutControlItem.Name = "playerNicknameLayoutControlItem";
            this.playerNicknameLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.playerNicknameLayoutControlItem.Text = "Player Nickname:";
            this.playerNicknameLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // statisticsPeriodLayoutControlItem
            // 
            this.statisticsPeriodLayoutControlItem.Control = this.statisticsPeriodLabelControl;
            this.statisticsPeriodLayoutControlItem.CustomizationFormText = "Statistics period:";
            this.statisticsPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            this.statisticsPeriodLayoutControlItem.Name = "statisticsPeriodLayoutControlItem";
            this.statisticsPeriodLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.statisticsPeriodLayoutControlItem.Text = "Statistics period:";
            this.statisticsPeriodLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // showModeLayoutControlGroup
            // 
            this.showModeLayoutControlGroup.CustomizationFormText = "View options";
            this.showModeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.showModeLayoutControlItem});
            this.showModeLayoutControlGroup.Location = new System.Drawing.Point(0, 102);
            this.showModeLayoutControlGroup.Name = "showModeLayoutControlGroup";
            this.showModeLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.showModeLayoutControlGroup.Size = new System.Drawing.Size(410, 90);
            this.showModeLayoutControlGroup.Text = "View options";
            // 
            // showModeLayoutControlItem
            // 
            this.showModeLayoutControlItem.Control = this.showModeRadioGroup;
            this.showModeLayoutControlItem.CustomizationFormText = "showModeLayoutControlItem";
            this.showModeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.showModeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 66);
            this.showModeLayoutControlItem.MinSize = new System.Drawing.Size(199, 66);
            this.showModeLayoutControlItem.Name = "showModeLayoutControlItem";
            this.showModeLayoutControlItem.Size = new System.Drawing.Size(404, 66);
            this.showModeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.showModeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.showModeLayoutControlItem.TextVisible = false;
            // 
            // statisticsLayoutControlGroup
            // 
            this.statisticsLayoutControlGroup.CustomizationFormText = "Statistics";
            this.statisticsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.descriptionLayoutControlGroup,
            this.gridLayoutControlItem});
            this.statisticsLayoutControlGroup.Location = new System.Drawing.Point(0, 209);
            this.statisticsLayoutControlGroup.Name = "statisticsLayoutControlGroup";
            this.statisticsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.statisticsLayoutControlGroup.Size = new System.Drawing.Size(410, 255);
            this.statisticsLayoutControlGroup.Text = "Statistics";
            // 
            // descriptionLayoutControlGroup
            // 
            this.descriptionLayoutControlGroup.CustomizationFormText = "descriptionLayoutControlGroup";
            this.descriptionLayoutControlGroup.GroupBordersVisible = false;
            this.descriptionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.descriptionTextLayoutControlItem,
            this.descriptionLayoutControlItem});
            this.descriptionLayoutControlGroup.Location = new System.Drawing.Point(0, 154);
            this.descriptionLayoutControlGroup.Name = "descriptionLayoutControlGroup";
            this.descriptionLayoutControlGroup.Size = new System.Drawing.Size(404, 77);
            // 
            // descriptionTextLayoutControlItem
            // 
            this.descriptionTextLayoutControlItem.Control = this.descriptionLabelControl;
            this.descriptionTextLayoutControlItem.CustomizationFormText = "descriptionTextLayoutControlItem";
            this.descriptionTextLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.descriptionTextLayoutControlItem.Name = "descriptionTextLayoutControlItem";
            this.descriptionTextLayoutControlItem.Size = new System.Drawing.Size(404, 17);
            this.descriptionTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.descriptionTextLayoutControlItem.TextVisible = false;
            // 
            // descriptionLayoutControlItem
            // 
            this.descriptionLayoutControlItem.Control = this.descriptionMemoEdit;
            this.descriptionLayoutControlItem.CustomizationFormText = "descriptionLayoutControlItem";
            this.descriptionLayoutControlItem.Location = new System.Drawing.Point(0, 17);
            this.descriptionLayoutControlItem.MaxSize = new System.Drawing.Size(0, 60);
            this.descriptionLayoutControlItem.MinSize = new System.Drawing.Size(160, 60);
            this.descriptionLayoutControlItem.Name = "descriptionLayoutControlItem";
            this.descriptionLayoutControlItem.Size = new System.Drawing.Size(404, 60);
            this.descriptionLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.descriptionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.descriptionLayoutControlItem.TextVisible = false;
            // 
            // gridLayoutControlItem
            // 
            this.gridLayoutControlItem.Control = this.gridControl;
            this.gridLayoutControlItem.CustomizationFormText = "gridLayoutControlItem";
            this.gridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.gridLayoutControlItem.Name = "gridLayoutControlItem";
            this.gridLayoutControlItem.Size = new System.Drawing.Size(404, 154);
            this.gridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.gridLayoutControlItem.TextVisible = false;
            // 
            // faceLayoutControlItem
            // 
            this.faceLayoutControlItem.Control = this.faceLabelControl;
            this.faceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.faceLayoutControlItem.Name = "faceLayoutControlItem";
            this.faceLayoutControlItem.Size = new System.Drawing.Size(410, 17);
            this.faceLayoutControlItem.Text = "Face:";
            this.faceLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // exportSimpleButton
            // 
            this.exportSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportSimpleButton.Enabled = false;
            this.exportSimpleButton.Location = new System.Drawing.Point(250, 491);
            this.exportSimpleButton.Name = "exportSimpleButton";
            this.exportSimpleButton.Size = new System.Drawing.Size(80, 22);
            this.exportSimpleButton.TabIndex = 1;
            this.exportSimpleButton.Text = "Export to XLS";
            this.exportSimpleButton.Click += new System.EventHandler(this.exportSimpleButton_Click);
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeSimpleButton.Location = new System.Drawing.Point(336, 491);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(84, 22);
            this.closeSimpleButton.TabIndex = 2;
            this.closeSimpleButton.Text = "Close";
            this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
            // 
            // ViewSlotStatisticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 525);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.exportSimpleButton);
            this.Controls.Add(this.closeSimpleButton);
            this.IconOptions.ShowIcon = false;
            this.MinimumSize = new System.Drawing.Size(439, 472);
            this.Name = "ViewSlotStatisticForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "View Statistics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewSlotStatisticForm_FormClosing);
            this.Load += new System.EventHandler(this.ViewSlotStatisticForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.showModeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberStatisticsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerNicknameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showModeLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showModeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
