/*
 * Edits the minimum deposit amount and hosts a nested BonusSettingsControl for the bonus rows,
 * both bound to one DepositBonusSettingsBean. Init must run first to wire the bean's Clear, OnLoad
 * and BonusSettingsChanged to this control. Loaded values are then compared with the bean's
 * initial and default amounts. Changed values are shown bold and coloured, and values that differ
 * from the default get an icon. Each flag flip raises DepositBonusSettingsChanged. Save validates
 * the editor and then pushes the edited values back into the bean.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using BaseInvokeControl = Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseInvokeControl;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
	using Com.Torsatra.ServiceManager.UIComponents;
	using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
	using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.IconCheckEdit;
	using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using MethodInvoker = System.Windows.Forms.MethodInvoker;

	internal class DepositBonusSettingsControl : BaseInvokeControl
	{
		private DepositBonusSettingsBean bean;

		private IContainer components;
		private LabelControl currencyLabelControl;
		private TextEdit minDepositAmountTextEdit;
		private BonusSettingsControl bonusSettingsControl;
		private PanelControl minDepositAmountPanelControl;
		private LabelControl bonusesLabelControl;
		private DXValidationProvider dxValidationProvider;
		private IconCheckEdit minDepositAmountCheckEdit;

		public DepositBonusSettingsControl()
		{
			InitializeComponent();
			currencyLabelControl.Text = string.Empty;

			// The designer starts the box checked. Unchecking it fires CheckedChanged, which
			// disables the editor, and CheckChanges exits early because the bean is still null.
			MinDepositAmountChecked = false;

			DevExpressControlHelper.SetTextEditMask(minDepositAmountTextEdit, LocalValidityMasks.Currency);

			dxValidationProvider.SetValidationRule(minDepositAmountTextEdit, new NullValidationRule());

			// Each control gets the highlight colour with UseForeColor off, so the colour only
			// shows once CheckChanges or BonusSettingsChanged turns it on.
			Color chengedColor = UserColors.getColorById(9);
			minDepositAmountCheckEdit.Properties.Appearance.ForeColor = chengedColor;
			minDepositAmountCheckEdit.Properties.Appearance.Options.UseForeColor = false;

			minDepositAmountTextEdit.Properties.Appearance.ForeColor = chengedColor;
			minDepositAmountTextEdit.Properties.Appearance.Options.UseForeColor = false;

			currencyLabelControl.Appearance.ForeColor = chengedColor;
			currencyLabelControl.Appearance.Options.UseForeColor = false;

			bonusesLabelControl.ImageAlignToText = ImageAlignToText.LeftCenter;
			bonusesLabelControl.Appearance.ForeColor = chengedColor;
			bonusesLabelControl.Appearance.Options.UseForeColor = false;
		}

		private void BonusSettingsChanged()
		{
			bool isBonusChanged = bean.IsBonusChanged;

			// Image 0 marks bonuses that differ from the default, and -1 shows no image.
			bonusesLabelControl.Appearance.ImageIndex = bean.IsBonusSpecific ? 0 : -1;

			bonusesLabelControl.Font = new Font(bonusesLabelControl.Font, isBonusChanged ? FontStyle.Bold : FontStyle.Regular);
			bonusesLabelControl.Appearance.Options.UseForeColor = isBonusChanged;
			// Forwarded so the owner can re-read the bean's combined IsChanged and IsSpecific.
			bean.DepositBonusSettingsChanged?.Invoke();
		}

		private decimal MinDepositAmount
		{
			// An empty editor reads as zero.
			get { return minDepositAmountTextEdit.EditValue == null ? decimal.Zero : (decimal)minDepositAmountTextEdit.EditValue; }
			set { minDepositAmountTextEdit.EditValue = value; }
		}

		private bool MinDepositAmountChecked
		{
			get { return minDepositAmountCheckEdit.Checked; }
			set { minDepositAmountCheckEdit.Checked = value; }
		}

		public void Init(DepositBonusSettingsBean bean)
		{
			this.bean = bean;

			bonusSettingsControl.Init(bean);

			bean.Clear += Clear;
			bean.OnLoad += OnLoad;
			// Assigned with =, so it replaces any earlier handler, unlike the += subscriptions
			// above.
			bean.BonusSettingsChanged = BonusSettingsChanged;

			// Without an image list, the image indexes set later show no icon.
			if (bean.ImageList != null)
			{
				minDepositAmountCheckEdit.Properties.ImageList = bean.ImageList;
				bonusesLabelControl.Appearance.ImageList = bean.ImageList;
			}
		}

		private void Clear()
		{
			Invoke(new MethodInvoker(() =>
			{
				MinDepositAmount = decimal.Zero;
				dxValidationProvider.RemoveControlError(minDepositAmountTextEdit);
			}));
		}

		private void OnLoad(bool isLoaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					// Zero means no minimum, so an amount of 50 checks the box and shows 50, while
					// 0 leaves it unchecked.
					MinDepositAmountChecked = bean.MinDepositAmount != decimal.Zero;
					MinDepositAmount = bean.MinDepositAmount;

					currencyLabelControl.Text = (string)bean.CurrencyCode;

					CheckChanges();
				}
			}));
		}

		public new bool Save()
		{
			// If validation fails, the bean is left untouched.
			if (!dxValidationProvider.Validate())
			{
				return false;
			}

			bonusSettingsControl.Save();
			// An unchecked box stores zero, matching how OnLoad reads zero as unchecked.
			bean.MinDepositAmount = MinDepositAmountChecked ? MinDepositAmount : decimal.Zero;

			return true;
		}

		private void minDepositAmountCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			minDepositAmountTextEdit.Enabled = minDepositAmountCheckEdit.Checked;

			// Clears any error left from the previous state.
			dxValidationProvider.RemoveControlError(minDepositAmountTextEdit);

			CheckChanges();
		}

		private void minDepositAmountTextEdit_Validated(object sender, EventArgs e)
		{
			// Flags are recomputed only for a value that passes validation.
			if (!dxValidationProvider.Validate((Control)sender))
			{
				return;
			}

			CheckChanges();
		}

		private void CheckChanges()
		{
			// The bean is null until Init, as when the constructor unchecks the box.
			if (bean == null)
			{
				return;
			}

			decimal minDepositAmount = MinDepositAmountChecked ? MinDepositAmount : decimal.Zero;

			// For example, with initial 100 and default 0, unchecking gives amount 0: changed is
			// true because 0 ≠ 100, and specific is false because 0 = 0.
			bool isChanged = bean.InitialAmount != null
							 && minDepositAmount != bean.InitialAmount.GetValueOrDefault();

			bool isSpecific = bean.DefaultAmount != null
							  && minDepositAmount != bean.DefaultAmount.GetValueOrDefault();

			bool isChangedState = false;
			// Styling is redone only when a flag actually flips.
			if (isChanged != bean.IsDepositChanged)
			{
				bean.IsDepositChanged = isChanged;
				isChangedState = true;

				FontStyle fontStyle = isChanged ? FontStyle.Bold : FontStyle.Regular;

				minDepositAmountCheckEdit.Font = new Font(minDepositAmountCheckEdit.Font, fontStyle);
				minDepositAmountCheckEdit.Properties.Appearance.Options.UseForeColor = isChanged;

				minDepositAmountTextEdit.Font = new Font(minDepositAmountTextEdit.Font, fontStyle);
				minDepositAmountTextEdit.Properties.Appearance.Options.UseForeColor = isChanged;

				currencyLabelControl.Font = new Font(currencyLabelControl.Font, fontStyle);
				currencyLabelControl.Appearance.Options.UseForeColor = isChanged;
			}
			if (isSpecific != bean.IsDepositSpecific)
			{
				bean.IsDepositSpecific = isSpecific;
				isChangedState = true;

				minDepositAmountCheckEdit.Properties.ImageIndex = isSpecific ? 0 : -1;
			}

			// The event is raised once, even if both flags flipped.
			if (isChangedState)
			{
				bean.DepositBonusSettingsChanged?.Invoke();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout, with the checkbox initially checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.minDepositAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.minDepositAmountPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.bonusesLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			this.minDepositAmountCheckEdit = new Com.Torsatra.ServiceManager.UIComponents.BaseUIC.IconCheckEdit.IconCheckEdit();
			this.bonusSettingsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusSettingsControl();
			((System.ComponentModel.ISupportInitialize)(this.minDepositAmountTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minDepositAmountPanelControl)).BeginInit();
			this.minDepositAmountPanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minDepositAmountCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// currencyLabelControl
			// 
			this.currencyLabelControl.Location = new System.Drawing.Point(108, 5);
			this.currencyLabelControl.Name = "currencyLabelControl";
			this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
			this.currencyLabelControl.TabIndex = 1;
			this.currencyLabelControl.Text = "currency";
			// 
			// minDepositAmountTextEdit
			// 
			this.minDepositAmountTextEdit.Location = new System.Drawing.Point(2, 2);
			this.minDepositAmountTextEdit.Name = "minDepositAmountTextEdit";
			this.minDepositAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.minDepositAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.minDepositAmountTextEdit.Size = new System.Drawing.Size(100, 20);
			this.minDepositAmountTextEdit.TabIndex = 0;
			this.minDepositAmountTextEdit.Validated += new System.EventHandler(this.minDepositAmountTextEdit_Validated);
			// 
			// minDepositAmountPanelControl
			// 
			this.minDepositAmountPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.minDepositAmountPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.minDepositAmountPanelControl.Controls.Add(this.currencyLabelControl);
			this.minDepositAmountPanelControl.Controls.Add(this.minDepositAmountTextEdit);
			this.minDepositAmountPanelControl.Location = new System.Drawing.Point(157, 5);
			this.minDepositAmountPanelControl.Name = "minDepositAmountPanelControl";
			this.minDepositAmountPanelControl.Size = new System.Drawing.Size(336, 24);
			this.minDepositAmountPanelControl.TabIndex = 1;
			this.minDepositAmountPanelControl.UseDisabledStatePainter = false;
			// 
			// bonusesLabelControl
			// 
			this.bonusesLabelControl.Location = new System.Drawing.Point(8, 40);
			this.bonusesLabelControl.Name = "bonusesLabelControl";
			this.bonusesLabelControl.Size = new System.Drawing.Size(44, 13);
			this.bonusesLabelControl.TabIndex = 2;
			this.bonusesLabelControl.Text = "Bonuses:";
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// minDepositAmountCheckEdit
			// 
			this.minDepositAmountCheckEdit.EditValue = true;
			this.minDepositAmountCheckEdit.Location = new System.Drawing.Point(6, 7);
			this.minDepositAmountCheckEdit.Name = "minDepositAmountCheckEdit";
			this.minDepositAmountCheckEdit.Properties.Caption = "Min deposit amount:";
			this.minDepositAmountCheckEdit.Properties.ImageList = null;
			this.minDepositAmountCheckEdit.Size = new System.Drawing.Size(150, 19);
			this.minDepositAmountCheckEdit.TabIndex = 4;
			this.minDepositAmountCheckEdit.CheckedChanged += new System.EventHandler(this.minDepositAmountCheckEdit_CheckedChanged);
			// 
			// bonusSettingsControl
			// 
			this.bonusSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.bonusSettingsControl.Location = new System.Drawing.Point(18, 61);
			this.bonusSettingsControl.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.bonusSettingsControl.Name = "bonusSettingsControl";
			this.bonusSettingsControl.Size = new System.Drawing.Size(476, 227);
			this.bonusSettingsControl.TabIndex = 3;
			// 
			// DepositBonusSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.minDepositAmountCheckEdit);
			this.Controls.Add(this.bonusSettingsControl);
			this.Controls.Add(this.bonusesLabelControl);
			this.Controls.Add(this.minDepositAmountPanelControl);
			this.Name = "DepositBonusSettingsControl";
			this.Size = new System.Drawing.Size(494, 288);
			((System.ComponentModel.ISupportInitialize)(this.minDepositAmountTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minDepositAmountPanelControl)).EndInit();
			this.minDepositAmountPanelControl.ResumeLayout(false);
			this.minDepositAmountPanelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minDepositAmountCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
