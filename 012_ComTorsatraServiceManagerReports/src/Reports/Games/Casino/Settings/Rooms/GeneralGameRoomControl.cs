/*
 * A DevExpress user control for editing a game room's general settings: room name, game, one
 * parameter choice, automatic machine creation, machine count and coin value. Init must run first,
 * because it stores the wizard bean and fills the game combo from it. Most public setters go
 * through the private Invoke, so other threads can call them. Choosing a game raises ChangeGame
 * and turns on the settings editors. The check box then decides whether the count and coin value
 * editors stay enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
	internal class GeneralGameRoomControl : XtraUserControl
	{
		public SimpleHandler ChangeParameter;

		public SimpleHandler ChangeGame;

		private GameRoomsWizardBean bean;

		private IContainer components;

		private LayoutControl layoutControl;

		private LayoutControlGroup layoutControlGroup;

		private TextEdit roomNameEdit;

		private LayoutControlItem roomNameLayoutControlItem;

		private TextEdit numberEdit;

		private CheckEdit createAautomaticallyEdit;

		private RadioGroup parametersRadioGroup;

		private ComboBoxEdit gameEdit;

		private LayoutControlItem gameLayoutControlItem;

		private LayoutControlItem parametersLayoutControlItem;

		private LayoutControlItem createAautomaticallyLayoutControlItem;

		private LayoutControlItem numberLayoutControlItem;

		private LabelControl warningLabel;

		private SpinEdit coinValueEdit;

		private LayoutControlItem coinValueLayoutControlItem;

		public string RoomName
		{
			get
			{
				return roomNameEdit.Text;
			}
			set
			{
				Invoke(delegate
				{
					roomNameEdit.Text = value;
				});
			}
		}

		public bool EnableRoomNameEditing
		{
			set
			{
				Invoke(delegate
				{
					roomNameEdit.Enabled = value;
				});
			}
		}

		public int Number
		{
			get
			{
				// Convert.ToInt32 turns a null EditValue into 0 and throws FormatException for
				// text that is not an integer.
				return Convert.ToInt32(numberEdit.EditValue);
			}
			set
			{
				Invoke(delegate
				{
					numberEdit.EditValue = value;
				});
			}
		}

		public decimal CoinValue
		{
			get
			{
				return coinValueEdit.Value;
			}
			set
			{
				Invoke(delegate
				{
					coinValueEdit.Value = value;
				});
			}
		}

		public Money MinCoinValue
		{
			set
			{
				coinValueEdit.Properties.MinValue = value.Value;
			}
		}

		public Money MaxCoinValue
		{
			set
			{
				coinValueEdit.Properties.MaxValue = value.Value;
			}
		}

		public ValidityData CoinValueMask
		{
			set
			{
				coinValueEdit.SetTextEditMask(value);
			}
		}

		/// <summary>
		/// Runs the delegate on the control's UI thread. From another thread it blocks in
		/// Control.Invoke; on the UI thread it runs directly. MinCoinValue, MaxCoinValue,
		/// CoinValueMask and WarningVisible skip this wrapper, so they must be set on the UI
		/// thread.
		/// </summary>
		private void Invoke(MethodInvoker methodToInvoke)
		{
			if (InvokeRequired)
			{
				base.Invoke(methodToInvoke);
			}
			else
			{
				methodToInvoke();
			}
		}

		public ValidityData NumberMask
		{
			set
			{
				Invoke(delegate
				{
					numberEdit.SetTextEditMask(value);
				});
			}
		}

		public string SelectedGame
		{
			get
			{
				// Null means no game is chosen yet; gameEdit_SelectedIndexChanged relies on this
				// check.
				if (gameEdit.SelectedItem == null)
				{
					return null;
				}
				return ((ComboDictionaryItem<string>)gameEdit.SelectedItem).Key;
			}
		}

		public BLBaseGUID SelectedGameId
		{
			get
			{
				// Needs a selected game and a bean set by Init. It maps the shown name back to its
				// GUID through GameNameDictionary: with two games of the same name, the first pair
				// wins, and with no match First throws InvalidOperationException.
				string name = ((ComboDictionaryItem<string>)gameEdit.SelectedItem).Key;
				return bean.GameNameDictionary.First((KeyValuePair<BLBaseGUID, string> pair) => pair.Value == name).Key;
			}
		}

		public bool CreateAautomatically
		{
			get
			{
				return createAautomaticallyEdit.Checked;
			}
			set
			{
				Invoke(delegate
				{
					createAautomaticallyEdit.Checked = value;
					// Called explicitly because CheckedChanged does not fire when the value is
					// unchanged, and the dependent editors must still be refreshed.
					UpdateEditorsState();
				});
			}
		}

		public bool WarningVisible
		{
			set
			{
				warningLabel.Visible = value;
			}
		}

		public bool IsEditMode
		{
			set
			{
				Invoke(delegate
				{
					// Edit mode disables the game, the parameter choice and the check box
					// together; setting false enables all three again.
					parametersRadioGroup.Enabled = (gameEdit.Enabled = (createAautomaticallyEdit.Enabled = !value));
				});
			}
		}

		public bool EnableSettings
		{
			set
			{
				Invoke(delegate
				{
					// This enables coin value and count without regard to the check box. Callers
					// such as gameEdit_SelectedIndexChanged call UpdateEditorsState next to bring
					// them back in line with it.
					coinValueEdit.Enabled = (createAautomaticallyEdit.Enabled = value);
					parametersRadioGroup.Enabled = (numberEdit.Enabled = value);
				});
			}
		}

		public object SelectedParameter
		{
			get
			{
				return parametersRadioGroup.EditValue;
			}
			set
			{
				Invoke(delegate
				{
					parametersRadioGroup.EditValue = value;
				});
			}
		}

		public bool ShowCoinValue
		{
			set
			{
				Invoke(delegate
				{
					coinValueLayoutControlItem.Visibility = ((!value) ? LayoutVisibility.Never : LayoutVisibility.Always);
				});
			}
		}

		public GeneralGameRoomControl()
		{
			InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
			// Defaults at start: no parameter selected, warning hidden, coin value row removed
			// from the layout.
			SelectedParameter = null;
			WarningVisible = false;
			ShowCoinValue = false;
			roomNameEdit.Properties.MaxLength = LocalValidityMasks.Chars256.Length;
		}

		/// <summary>
		/// The stored bean is later read by SelectedGameId and Save.
		/// </summary>
		public void Init(GameRoomsWizardBean bean)
		{
			this.bean = bean;
			ComboHelper.AddComboDictionaryItems(bean.Games, gameEdit);
		}

		public void Save()
		{
			ComboHelper.SelectComboDictionaryItem(bean.Games, gameEdit);
		}

		public void AddParameter(object value, string caption)
		{
			Invoke(delegate
			{
				parametersRadioGroup.Properties.Items.Add(new RadioGroupItem(value, caption));
			});
		}

		private void createAautomaticallyEdit_CheckedChanged(object sender, EventArgs e)
		{
			UpdateEditorsState();
		}

		private void UpdateEditorsState()
		{
			// Count and coin value are editable only while automatic creation is checked.
			numberEdit.Enabled = (coinValueEdit.Enabled = createAautomaticallyEdit.Checked);
		}

		private void parametersRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The null check lets the control work with no subscriber. The event also fires on
			// programmatic changes to EditValue.
			if (ChangeParameter != null)
			{
				ChangeParameter();
			}
		}

		private void gameEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ChangeGame != null)
			{
				ChangeGame();
			}
			// Clearing the selection raises ChangeGame but leaves the editors' enabled state as it
			// was.
			if (SelectedGame != null)
			{
				EnableSettings = true;
				UpdateEditorsState();
			}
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
		/// Stacks the six editors in one LayoutControl column with 224-pixel captions and places
		/// the warning label to the right of the layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.coinValueEdit = new DevExpress.XtraEditors.SpinEdit();
			this.numberEdit = new DevExpress.XtraEditors.TextEdit();
			this.createAautomaticallyEdit = new DevExpress.XtraEditors.CheckEdit();
			this.parametersRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.gameEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.roomNameEdit = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.roomNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.gameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.createAautomaticallyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.numberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.coinValueLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.warningLabel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.coinValueEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.createAautomaticallyEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parametersRadioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gameEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roomNameEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roomNameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.createAautomaticallyLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coinValueLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomization = false;
			this.layoutControl.Controls.Add(this.coinValueEdit);
			this.layoutControl.Controls.Add(this.numberEdit);
			this.layoutControl.Controls.Add(this.createAautomaticallyEdit);
			this.layoutControl.Controls.Add(this.parametersRadioGroup);
			this.layoutControl.Controls.Add(this.gameEdit);
			this.layoutControl.Controls.Add(this.roomNameEdit);
			this.layoutControl.Location = new System.Drawing.Point(11, 11);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup;
			this.layoutControl.Size = new System.Drawing.Size(481, 254);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl1";
			// 
			// coinValueEdit
			// 
			this.coinValueEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.coinValueEdit.Location = new System.Drawing.Point(230, 232);
			this.coinValueEdit.Name = "coinValueEdit";
			this.coinValueEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.coinValueEdit.Size = new System.Drawing.Size(249, 20);
			this.coinValueEdit.StyleController = this.layoutControl;
			this.coinValueEdit.TabIndex = 5;
			// 
			// numberEdit
			// 
			this.numberEdit.Location = new System.Drawing.Point(230, 208);
			this.numberEdit.Name = "numberEdit";
			this.numberEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.numberEdit.Size = new System.Drawing.Size(249, 20);
			this.numberEdit.StyleController = this.layoutControl;
			this.numberEdit.TabIndex = 4;
			// 
			// createAautomaticallyEdit
			// 
			this.createAautomaticallyEdit.Location = new System.Drawing.Point(230, 185);
			this.createAautomaticallyEdit.Name = "createAautomaticallyEdit";
			this.createAautomaticallyEdit.Properties.Caption = "";
			this.createAautomaticallyEdit.Size = new System.Drawing.Size(249, 19);
			this.createAautomaticallyEdit.StyleController = this.layoutControl;
			this.createAautomaticallyEdit.TabIndex = 3;
			this.createAautomaticallyEdit.CheckedChanged += new System.EventHandler(this.createAautomaticallyEdit_CheckedChanged);
			// 
			// parametersRadioGroup
			// 
			this.parametersRadioGroup.Location = new System.Drawing.Point(2, 50);
			this.parametersRadioGroup.Name = "parametersRadioGroup";
			this.parametersRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.parametersRadioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.parametersRadioGroup.Size = new System.Drawing.Size(477, 131);
			this.parametersRadioGroup.StyleController = this.layoutControl;
			this.parametersRadioGroup.TabIndex = 2;
			this.parametersRadioGroup.SelectedIndexChanged += new System.EventHandler(this.parametersRadioGroup_SelectedIndexChanged);
			// 
			// gameEdit
			// 
			this.gameEdit.Location = new System.Drawing.Point(230, 26);
			this.gameEdit.Name = "gameEdit";
			this.gameEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.gameEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.gameEdit.Size = new System.Drawing.Size(249, 20);
			this.gameEdit.StyleController = this.layoutControl;
			this.gameEdit.TabIndex = 1;
			this.gameEdit.SelectedIndexChanged += new System.EventHandler(this.gameEdit_SelectedIndexChanged);
			// 
			// roomNameEdit
			// 
			this.roomNameEdit.Location = new System.Drawing.Point(230, 2);
			this.roomNameEdit.Name = "roomNameEdit";
			this.roomNameEdit.Size = new System.Drawing.Size(249, 20);
			this.roomNameEdit.StyleController = this.layoutControl;
			this.roomNameEdit.TabIndex = 0;
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
			this.layoutControlGroup.GroupBordersVisible = false;
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.roomNameLayoutControlItem,
            this.gameLayoutControlItem,
            this.parametersLayoutControlItem,
            this.createAautomaticallyLayoutControlItem,
            this.numberLayoutControlItem,
            this.coinValueLayoutControlItem});
			this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup.Name = "layoutControlGroup";
			this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup.Size = new System.Drawing.Size(481, 254);
			this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup.Text = "layoutControlGroup";
			this.layoutControlGroup.TextVisible = false;
			// 
			// roomNameLayoutControlItem
			// 
			this.roomNameLayoutControlItem.Control = this.roomNameEdit;
			this.roomNameLayoutControlItem.CustomizationFormText = "Room Name";
			this.roomNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.roomNameLayoutControlItem.Name = "roomNameLayoutControlItem";
			this.roomNameLayoutControlItem.Size = new System.Drawing.Size(481, 24);
			this.roomNameLayoutControlItem.Text = "Room Name";
			this.roomNameLayoutControlItem.TextSize = new System.Drawing.Size(224, 13);
			// 
			// gameLayoutControlItem
			// 
			this.gameLayoutControlItem.Control = this.gameEdit;
			this.gameLayoutControlItem.CustomizationFormText = "Game";
			this.gameLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.gameLayoutControlItem.Name = "gameLayoutControlItem";
			this.gameLayoutControlItem.Size = new System.Drawing.Size(481, 24);
			this.gameLayoutControlItem.Text = "Game";
			this.gameLayoutControlItem.TextSize = new System.Drawing.Size(224, 13);
			// 
			// parametersLayoutControlItem
			// 
			this.parametersLayoutControlItem.Control = this.parametersRadioGroup;
			this.parametersLayoutControlItem.CustomizationFormText = "layoutControlItem3";
			this.parametersLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.parametersLayoutControlItem.Name = "parametersLayoutControlItem";
			this.parametersLayoutControlItem.Size = new System.Drawing.Size(481, 135);
			this.parametersLayoutControlItem.Text = "parametersLayoutControlItem";
			this.parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.parametersLayoutControlItem.TextToControlDistance = 0;
			this.parametersLayoutControlItem.TextVisible = false;
			// 
			// createAautomaticallyLayoutControlItem
			// 
			this.createAautomaticallyLayoutControlItem.Control = this.createAautomaticallyEdit;
			this.createAautomaticallyLayoutControlItem.CustomizationFormText = "createAautomaticallyLayoutControlItem";
			this.createAautomaticallyLayoutControlItem.Location = new System.Drawing.Point(0, 183);
			this.createAautomaticallyLayoutControlItem.Name = "createAautomaticallyLayoutControlItem";
			this.createAautomaticallyLayoutControlItem.Size = new System.Drawing.Size(481, 23);
			this.createAautomaticallyLayoutControlItem.Text = "Create Game Machines automatically";
			this.createAautomaticallyLayoutControlItem.TextSize = new System.Drawing.Size(224, 13);
			// 
			// numberLayoutControlItem
			// 
			this.numberLayoutControlItem.Control = this.numberEdit;
			this.numberLayoutControlItem.CustomizationFormText = "Simultaneous number of active Game Machines";
			this.numberLayoutControlItem.Location = new System.Drawing.Point(0, 206);
			this.numberLayoutControlItem.Name = "numberLayoutControlItem";
			this.numberLayoutControlItem.Size = new System.Drawing.Size(481, 24);
			this.numberLayoutControlItem.Text = "Simultaneous number of active Game Machines";
			this.numberLayoutControlItem.TextSize = new System.Drawing.Size(224, 13);
			// 
			// coinValueLayoutControlItem
			// 
			this.coinValueLayoutControlItem.Control = this.coinValueEdit;
			this.coinValueLayoutControlItem.CustomizationFormText = "Coin Value";
			this.coinValueLayoutControlItem.Location = new System.Drawing.Point(0, 230);
			this.coinValueLayoutControlItem.Name = "coinValueLayoutControlItem";
			this.coinValueLayoutControlItem.Size = new System.Drawing.Size(481, 24);
			this.coinValueLayoutControlItem.Text = "Coin Value";
			this.coinValueLayoutControlItem.TextSize = new System.Drawing.Size(224, 13);
			// 
			// warningLabel
			// 
			this.warningLabel.Appearance.ForeColor = System.Drawing.Color.Black;
			this.warningLabel.Appearance.Options.UseForeColor = true;
			this.warningLabel.Location = new System.Drawing.Point(498, 20);
			this.warningLabel.Name = "warningLabel";
			this.warningLabel.Size = new System.Drawing.Size(209, 13);
			this.warningLabel.TabIndex = 1;
			this.warningLabel.Text = "Disable Game Room to change Room Name.";
			// 
			// GeneralGameRoomControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.warningLabel);
			this.Controls.Add(this.layoutControl);
			this.Name = "GeneralGameRoomControl";
			this.Size = new System.Drawing.Size(710, 273);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.coinValueEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.createAautomaticallyEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parametersRadioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gameEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roomNameEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roomNameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.createAautomaticallyLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coinValueLayoutControlItem)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
