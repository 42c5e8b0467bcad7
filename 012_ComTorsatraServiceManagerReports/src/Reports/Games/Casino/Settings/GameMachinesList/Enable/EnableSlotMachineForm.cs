/*
 * Dialog that asks whether to enable a game machine and, optionally, reserve it for a player for a
 * number of hours. The form is a passive view. User actions (the check box toggle, Save and
 * Cancel) go to an EnableGameMachinesPresenter. The presenter reads state back through
 * ReserveForPlayerChecked, Hours and FindUserView, and drives the controls through EnableSave,
 * OnReserveForPlayerChecked and SetMachineName. SetPresenter must be called before any of these
 * events fire, because every handler uses presenter without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable
{
    internal class EnableSlotMachineForm : BaseForm, IReserveSlotMachineView
    {
        private const string ENABLE_GAME_MACHINE = "Enable game machine {0}?";
        private const string ADD_PLAYER = "Please add player!";
        private readonly FoundUserByNicknameOrShortIdView findUserView;
        private EnableGameMachinesPresenter presenter;
        private IContainer components;
        private LabelControl hoursLabelControl;
        private TextEdit hoursTextEdit;
        private LabelControl reservingPeriodLabelControl;
        private CheckEdit reserveForPlayerCheckEdit;
        private LabelControl enableMachineLabelControl;
        private SimpleButton cancelSimpleButton;
        private SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private PopupContainerEdit playerPopupContainerEdit;

        public EnableSlotMachineForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);
            // The hours box gets an integer mask and a rule on dxValidationProvider.
            // ValidateEditors later runs every rule on that provider, including the player rule
            // added below.
            DevExpressControlHelper.SetTextEditMask(hoursTextEdit, LocalValidityMasks.Integer2);
            dxValidationProvider.SetValidationRule(hoursTextEdit, new NullValidationRule());
            findUserView = new FoundUserByNicknameOrShortIdView(playerPopupContainerEdit);
            findUserView.ObjectType = "players";
            findUserView.SetValidationProvider(dxValidationProvider, ADD_PLAYER);
        }

        public FoundUserByNicknameOrShortIdView FindUserView
        {
            get
            {
                return findUserView;
            }
        }

        public void SetPresenter(EnableGameMachinesPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void SetMachineName(string machineName)
        {
            enableMachineLabelControl.Text = string.Format(ENABLE_GAME_MACHINE, machineName);
        }

        public bool ReserveForPlayerChecked
        {
            get
            {
                return reserveForPlayerCheckEdit.Checked;
            }
            set
            {
                reserveForPlayerCheckEdit.Checked = value;
            }
        }

        public int Hours
        {
            get
            {
                // Convert.ToInt32 turns a null EditValue into 0. A string value is parsed, so text
                // that is not a whole number throws FormatException.
                return Convert.ToInt32(hoursTextEdit.EditValue);
            }
            set
            {
                hoursTextEdit.EditValue = value;
            }
        }

        public void EnableSave(bool enable)
        {
            saveSimpleButton.Enabled = enable;
        }

        /// <summary>
        /// The player picker and the hours box both follow the check box. Because the box starts
        /// checked, both start enabled.
        /// </summary>
        public void OnReserveForPlayerChecked(bool reserveForPlayerChecked)
        {
            playerPopupContainerEdit.Enabled = reserveForPlayerChecked;
            hoursTextEdit.Enabled = reserveForPlayerChecked;
        }

        public void OnSave(bool isLoaded, IReadOnlyList<BLLogicError> errors)
        {
            // Control.Invoke runs the delegate on the thread that owns the form and blocks until
            // it returns, so the presenter can touch controls even when called from another
            // thread.
            Invoke(new MethodInvoker(delegate
                {
                    presenter.OnSave(isLoaded, errors);
                }));
        }

        private void reserveForPlayerCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            presenter.Change();
        }

        public bool ValidateEditors()
        {
            return dxValidationProvider.Validate();
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.Save();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.Cancel();
        }

        private void EnableSlotMachineForm_Load(object sender, EventArgs e)
        {
            // The height stays at its designed value and the width may grow to three times it. For
            // example, a form 400 pixels wide can stretch to 1200 but cannot be made narrower.
            MinimumSize = new Size(Width, Height);
            MaximumSize = new Size(3 * Width, Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check box is set to checked before its CheckedChanged handler is attached, so this
        /// initial value does not call the presenter.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            hoursLabelControl = new LabelControl();
            hoursTextEdit = new TextEdit();
            reservingPeriodLabelControl = new LabelControl();
            reserveForPlayerCheckEdit = new CheckEdit();
            enableMachineLabelControl = new LabelControl();
            cancelSimpleButton = new SimpleButton();
            saveSimpleButton = new SimpleButton();
            dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(components);
            playerPopupContainerEdit = new PopupContainerEdit();
            ((ISupportInitialize)hoursTextEdit.Properties).BeginInit();
            ((ISupportInitialize)reserveForPlayerCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)dxValidationProvider).BeginInit();
            ((ISupportInitialize)playerPopupContainerEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // hoursLabelControl
            // 
            hoursLabelControl.Location = new Point(171, 61);
            hoursLabelControl.Name = "hoursLabelControl";
            hoursLabelControl.Size = new Size(27, 13);
            hoursLabelControl.TabIndex = 5;
            hoursLabelControl.Text = "hours";
            // 
            // hoursTextEdit
            // 
            hoursTextEdit.Location = new Point(129, 58);
            hoursTextEdit.Name = "hoursTextEdit";
            hoursTextEdit.Size = new Size(36, 20);
            hoursTextEdit.TabIndex = 4;
            // 
            // reservingPeriodLabelControl
            // 
            reservingPeriodLabelControl.Location = new Point(38, 61);
            reservingPeriodLabelControl.Name = "reservingPeriodLabelControl";
            reservingPeriodLabelControl.Size = new Size(85, 13);
            reservingPeriodLabelControl.TabIndex = 3;
            reservingPeriodLabelControl.Text = "Reserving period:";
            // 
            // reserveForPlayerCheckEdit
            // 
            reserveForPlayerCheckEdit.EditValue = true;
            reserveForPlayerCheckEdit.Location = new Point(11, 31);
            reserveForPlayerCheckEdit.Name = "reserveForPlayerCheckEdit";
            reserveForPlayerCheckEdit.Properties.AutoWidth = true;
            reserveForPlayerCheckEdit.Properties.Caption = "Reserve for player";
            reserveForPlayerCheckEdit.Size = new Size(112, 19);
            reserveForPlayerCheckEdit.TabIndex = 1;
            reserveForPlayerCheckEdit.CheckedChanged += new EventHandler(reserveForPlayerCheckEdit_CheckedChanged);
            // 
            // enableMachineLabelControl
            // 
            enableMachineLabelControl.Location = new Point(12, 12);
            enableMachineLabelControl.Name = "enableMachineLabelControl";
            enableMachineLabelControl.Size = new Size(106, 13);
            enableMachineLabelControl.TabIndex = 0;
            enableMachineLabelControl.Text = "Enable game machine ";
            // 
            // cancelSimpleButton
            // 
            cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelSimpleButton.Location = new Point(329, 85);
            cancelSimpleButton.Name = "cancelSimpleButton";
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.TabIndex = 7;
            cancelSimpleButton.Text = "Cancel";
            cancelSimpleButton.Click += new EventHandler(cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveSimpleButton.Location = new Point(248, 85);
            saveSimpleButton.Name = "saveSimpleButton";
            saveSimpleButton.Size = new Size(75, 23);
            saveSimpleButton.TabIndex = 6;
            saveSimpleButton.Text = "Save";
            saveSimpleButton.Click += new EventHandler(saveSimpleButton_Click);
            // 
            // playerPopupContainerEdit
            // 
            playerPopupContainerEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            playerPopupContainerEdit.Location = new Point(129, 31);
            playerPopupContainerEdit.Name = "playerPopupContainerEdit";
            playerPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                });
            playerPopupContainerEdit.Size = new Size(275, 20);
            playerPopupContainerEdit.TabIndex = 8;
            // 
            // EnableSlotMachineForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(410, 120);
            Controls.Add(playerPopupContainerEdit);
            Controls.Add(cancelSimpleButton);
            Controls.Add(saveSimpleButton);
            Controls.Add(enableMachineLabelControl);
            Controls.Add(hoursLabelControl);
            Controls.Add(hoursTextEdit);
            Controls.Add(reservingPeriodLabelControl);
            Controls.Add(reserveForPlayerCheckEdit);
            MaximizeBox = false;
            Name = "EnableSlotMachineForm";
            ShowIcon = false;
            Text = "Enable Machine";
            Load += new EventHandler(EnableSlotMachineForm_Load);
            ((ISupportInitialize)hoursTextEdit.Properties).EndInit();
            ((ISupportInitialize)reserveForPlayerCheckEdit.Properties).EndInit();
            ((ISupportInitialize)dxValidationProvider).EndInit();
            ((ISupportInitialize)playerPopupContainerEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
