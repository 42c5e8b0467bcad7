/*
 * Runs a dialog that sets a slot machine either to free or to reserved for a chosen player for a
 * number of hours. The presenter is attached through SetPresenter after construction. The radio
 * change, Save and Cancel are forwarded to it, and it pushes back the machine name, the status
 * text and the warning icon through the view methods. Status, warning and save-result updates go
 * through Invoke so they run on the UI thread even when they come from asynchronous server
 * replies. Save goes ahead only after the validation provider accepts the hours field and the
 * player picker registered through FindUserView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve
{
    internal class ReserveSlotMachineForm : BaseForm, IReserveSlotMachineView
    {
        /// <summary>
        /// Assigned by SetPresenter; the event handlers dereference it directly, so it has to be
        /// set before the form can raise any event.
        /// </summary>
        private ReserveSlotMachinePresenter presenter;
        /// <summary>
        /// The status label has AllowHtmlString set, so the &lt;b&gt; tags in these formats render
        /// as bold rather than as literal text.
        /// </summary>
        private const string OCCUPIED_INFO = "Occupied by <b>{0}</b>";
        private const string RESERVED_INFO = "Reserved by <b>{0}</b> until {1}";
        /// <summary>
        /// Shown as the warning icon's tooltip; {0} receives the same "nickname (full name)" text
        /// used in the status line.
        /// </summary>
        private const string TOOLTIP =
            "Current machine is already occupied by player {0}.\nThis player will be removed from machine.";
        /// <summary>
        /// Error text the validation provider reports when no player has been picked.
        /// </summary>
        private const  string ADD_PLAYER = "Please add player!";

        private IContainer components;
        private GroupControl generalGroupControl;
        private LabelControl statusLabelControl;
        private LabelControl machineNameLabelControl;
        private GroupControl settingsGroupControl;
        private LabelControl hoursLabelControl;
        private TextEdit hoursTextEdit;
        private LabelControl reservingPeriodLabelControl;
        private CheckEdit reserveForPlayerCheckEdit;
        private CheckEdit freeCheckEdit;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;
        private PictureEdit warningPictureEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private PopupContainerEdit playerPopupContainerEdit;

        public ReserveSlotMachineForm()
        {
            this.InitializeComponent();
            this.IncludeBarManager();

            // The mask limits the field to the integer pattern named by
            // LocalValidityMasks.Integer2, so Hours can parse what the user types.
            hoursTextEdit.SetTextEditMask(LocalValidityMasks.Integer2);

            // The warning stays hidden until the presenter sees a player other than the machine's
            // current one selected.
            this.warningPictureEdit.Visible = false;
            this.dxValidationProvider.SetValidationRule(this.hoursTextEdit, new NullValidationRule());
            // Wraps the popup editor so players can be searched by nickname or short id;
            // ObjectType limits the search to "players".
            FindUserView =
                new FindUserByNicknameOrShortId.FoundUserByNicknameOrShortIdView(this.playerPopupContainerEdit) { ObjectType = "players"};
            FindUserView.SetValidationProvider(this.dxValidationProvider, ADD_PLAYER);
        }
        public FindUserByNicknameOrShortId.FoundUserByNicknameOrShortIdView FindUserView { get; }

        public void SetPresenter(ReserveSlotMachinePresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// Fires on both check and uncheck, and the two radios are one group, so this also runs
        /// when Free is picked.
        /// </summary>
        private void reserveForPlayerCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.Change();
        }

        /// <summary>
        /// Only reserve mode needs a player and a period, so both editors are disabled while Free
        /// is chosen.
        /// </summary>
        public void OnReserveForPlayerChecked(bool reserveForPlayerChecked)
        {
            this.playerPopupContainerEdit.Enabled = reserveForPlayerChecked;
            this.hoursTextEdit.Enabled = reserveForPlayerChecked;
        }

        public void SetMachineName(string value)
        {
            this.machineNameLabelControl.Text = value;
        }

        public void SetStatus(string status)
        {
            this.statusLabelControl.Text = status;
        }

        /// <summary>
        /// Invoke marshals onto the UI thread because the presenter calls this from a
        /// selection-change callback.
        /// </summary>
        public void ShowWarning(bool show)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.warningPictureEdit.Visible = show;
            }));
        }

        /// <summary>
        /// Example: nickname "nick" and name "Full Name" give the label "Occupied by
        /// &lt;b&gt;&lt;b&gt;nick (Full Name)&lt;/b&gt;&lt;/b&gt;" and a tooltip naming "nick (Full
        /// Name)".
        /// </summary>
        public void SetOccupiedStatus(string playerNickname, string playerName)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                var player = $"{playerNickname} ({playerName})";
                this.statusLabelControl.Text = string.Format(OCCUPIED_INFO, $"<b>{player}</b>");
                this.warningPictureEdit.ToolTip = String.Format(TOOLTIP, player);
            }));
        }

        public void SetReservedStatus(string playerNickname, string playerName, string date)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                var player = $"{playerNickname} ({playerName})";
                this.statusLabelControl.Text = string.Format(RESERVED_INFO, $"<b>{player}</b>", date);
                this.warningPictureEdit.ToolTip = String.Format(TOOLTIP, player);
            }));
        }

        public bool ReserveForPlayerChecked
        {
            get => this.reserveForPlayerCheckEdit.Checked;
            // Both radios share RadioGroupIndex 0, so false is applied by checking Free, which
            // unchecks the reserve radio.
            set
            {
                if (value) this.reserveForPlayerCheckEdit.Checked = true;
                else this.freeCheckEdit.Checked = true;
            }
        }

        public int Hours
        {
            // Convert.ToInt32 returns 0 for a null EditValue and converts a string such as "5" to
            // 5.
            get => Convert.ToInt32(this.hoursTextEdit.EditValue);
            set => this.hoursTextEdit.EditValue = value;
        }

        public void EnableSave(bool enable)
        {
            this.saveSimpleButton.Enabled = enable;
        }

        /// <summary>
        /// Called from the service's completion callback, so the result is handed to the presenter
        /// on the UI thread.
        /// </summary>
        public void OnSave(bool isLoaded, IReadOnlyList<BLLogicError> errors)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.presenter.OnSave(isLoaded, errors);
            }));
        }

        public bool ValidateEditors()
        {
            return this.dxValidationProvider.Validate();
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // A failing rule, such as an empty hours field or no player, stops here and no save
            // request is sent.
            if (!this.dxValidationProvider.Validate())
                return;

            this.presenter.Save();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            this.presenter.Cancel();
        }

        private void ReserveSlotMachineForm_Load(object sender, EventArgs e)
        {
            // Height is locked to the designed size, and width may grow to three times the
            // designed width.
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
            this.MaximumSize = new System.Drawing.Size(3 * this.Width, this.Height);
        }

        /// <summary>
        /// Explicit interface members route the view contract to the Form's own Close and Show.
        /// </summary>
        void IReserveSlotMachineView.Close()
        {
            this.Close();
        }

        void IReserveSlotMachineView.Show()
        {
            this.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places Free and reserve in radio group 0 with reserve checked at start; Load then fixes
        /// the size limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.generalGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.statusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.machineNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.settingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.warningPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.hoursLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.hoursTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.reservingPeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.reserveForPlayerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.freeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.playerPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).BeginInit();
            this.generalGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupControl)).BeginInit();
            this.settingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveForPlayerCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerPopupContainerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // generalGroupControl
            // 
            this.generalGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalGroupControl.Controls.Add(this.statusLabelControl);
            this.generalGroupControl.Controls.Add(this.machineNameLabelControl);
            this.generalGroupControl.Location = new System.Drawing.Point(12, 12);
            this.generalGroupControl.Name = "generalGroupControl";
            this.generalGroupControl.Size = new System.Drawing.Size(461, 73);
            this.generalGroupControl.TabIndex = 0;
            this.generalGroupControl.Text = "General";
            // 
            // statusLabelControl
            // 
            this.statusLabelControl.AllowHtmlString = true;
            this.statusLabelControl.Location = new System.Drawing.Point(14, 50);
            this.statusLabelControl.Name = "statusLabelControl";
            this.statusLabelControl.Size = new System.Drawing.Size(30, 13);
            this.statusLabelControl.TabIndex = 1;
            this.statusLabelControl.Text = "status";
            // 
            // machineNameLabelControl
            // 
            this.machineNameLabelControl.Location = new System.Drawing.Point(14, 30);
            this.machineNameLabelControl.Name = "machineNameLabelControl";
            this.machineNameLabelControl.Size = new System.Drawing.Size(66, 13);
            this.machineNameLabelControl.TabIndex = 0;
            this.machineNameLabelControl.Text = "machineName";
            // 
            // settingsGroupControl
            // 
            this.settingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsGroupControl.Controls.Add(this.playerPopupContainerEdit);
            this.settingsGroupControl.Controls.Add(this.warningPictureEdit);
            this.settingsGroupControl.Controls.Add(this.hoursLabelControl);
            this.settingsGroupControl.Controls.Add(this.hoursTextEdit);
            this.settingsGroupControl.Controls.Add(this.reservingPeriodLabelControl);
            this.settingsGroupControl.Controls.Add(this.reserveForPlayerCheckEdit);
            this.settingsGroupControl.Controls.Add(this.freeCheckEdit);
            this.settingsGroupControl.Location = new System.Drawing.Point(12, 91);
            this.settingsGroupControl.Name = "settingsGroupControl";
            this.settingsGroupControl.Size = new System.Drawing.Size(461, 102);
            this.settingsGroupControl.TabIndex = 1;
            this.settingsGroupControl.Text = "Settings";
            // 
            // warningPictureEdit
            // 
            this.warningPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.warning;
            this.warningPictureEdit.Location = new System.Drawing.Point(172, 50);
            this.warningPictureEdit.Name = "warningPictureEdit";
            this.warningPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.warningPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.warningPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.warningPictureEdit.Size = new System.Drawing.Size(20, 20);
            this.warningPictureEdit.TabIndex = 2;
            this.warningPictureEdit.Properties.AllowFocused = false;
            this.warningPictureEdit.Properties.ShowMenu = false;
            this.warningPictureEdit.Properties.ReadOnly = true;
            // 
            // hoursLabelControl
            // 
            this.hoursLabelControl.Location = new System.Drawing.Point(164, 78);
            this.hoursLabelControl.Name = "hoursLabelControl";
            this.hoursLabelControl.Size = new System.Drawing.Size(27, 13);
            this.hoursLabelControl.TabIndex = 6;
            this.hoursLabelControl.Text = "hours";
            // 
            // hoursTextEdit
            // 
            this.hoursTextEdit.Location = new System.Drawing.Point(122, 75);
            this.hoursTextEdit.Name = "hoursTextEdit";
            this.hoursTextEdit.Size = new System.Drawing.Size(36, 20);
            this.hoursTextEdit.TabIndex = 5;
            // 
            // reservingPeriodLabelControl
            // 
            this.reservingPeriodLabelControl.Location = new System.Drawing.Point(31, 78);
            this.reservingPeriodLabelControl.Name = "reservingPeriodLabelControl";
            this.reservingPeriodLabelControl.Size = new System.Drawing.Size(85, 13);
            this.reservingPeriodLabelControl.TabIndex = 4;
            this.reservingPeriodLabelControl.Text = "Reserving period:";
            // 
            // reserveForPlayerCheckEdit
            // 
            this.reserveForPlayerCheckEdit.EditValue = true;
            this.reserveForPlayerCheckEdit.Location = new System.Drawing.Point(14, 51);
            this.reserveForPlayerCheckEdit.Name = "reserveForPlayerCheckEdit";
            this.reserveForPlayerCheckEdit.Properties.AutoWidth = true;
            this.reserveForPlayerCheckEdit.Properties.Caption = "Free and Reserve for player";
            this.reserveForPlayerCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.reserveForPlayerCheckEdit.Properties.RadioGroupIndex = 0;
            this.reserveForPlayerCheckEdit.Size = new System.Drawing.Size(158, 19);
            this.reserveForPlayerCheckEdit.TabIndex = 1;
            this.reserveForPlayerCheckEdit.CheckedChanged += new System.EventHandler(this.reserveForPlayerCheckEdit_CheckedChanged);
            // 
            // freeCheckEdit
            // 
            this.freeCheckEdit.Location = new System.Drawing.Point(14, 26);
            this.freeCheckEdit.Name = "freeCheckEdit";
            this.freeCheckEdit.Properties.AutoWidth = true;
            this.freeCheckEdit.Properties.Caption = "Free";
            this.freeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.freeCheckEdit.Properties.RadioGroupIndex = 0;
            this.freeCheckEdit.Size = new System.Drawing.Size(44, 19);
            this.freeCheckEdit.TabIndex = 0;
            this.freeCheckEdit.TabStop = false;
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(317, 205);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 2;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(398, 205);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 3;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // playerPopupContainerEdit
            // 
            this.playerPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playerPopupContainerEdit.Location = new System.Drawing.Point(198, 51);
            this.playerPopupContainerEdit.Name = "playerPopupContainerEdit";
            this.playerPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.playerPopupContainerEdit.Size = new System.Drawing.Size(258, 20);
            this.playerPopupContainerEdit.TabIndex = 9;
            // 
            // ReserveSlotMachineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 240);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.settingsGroupControl);
            this.Controls.Add(this.generalGroupControl);
            this.MaximizeBox = false;
            this.Name = "ReserveSlotMachineForm";
            this.ShowIcon = false;
            this.Text = "Reserve Machine";
            this.Load += new System.EventHandler(this.ReserveSlotMachineForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).EndInit();
            this.generalGroupControl.ResumeLayout(false);
            this.generalGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupControl)).EndInit();
            this.settingsGroupControl.ResumeLayout(false);
            this.settingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveForPlayerCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerPopupContainerEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
