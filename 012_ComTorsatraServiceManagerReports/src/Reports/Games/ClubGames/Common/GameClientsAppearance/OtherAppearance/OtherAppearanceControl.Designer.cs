using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.OtherAppearance
{
	partial class OtherAppearanceControl : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary> 
		/// Vyžaduje sa premenná dizajnéra.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Kód generovaný pomocou Návrhára komponentov

		/// <summary> 
		/// Uvoľnenie všetkých používaných prostriedkov.
		/// </summary>
		/// <param name="disposing">hodnota true, ak sa majú spravované prostriedky uvoľniť; inak false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Metóda vyžadovaná pre Návrhára - nemodifikujte
		/// obsah tejto metódy v editore kódu.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupControl = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.useFaceSettingsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common.UseFaceSettingsControl();
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.infoLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl = new DevExpress.XtraEditors.LabelControl();
			this.helpLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			this.panelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl
			// 
			this.groupControl.Controls.Add(this.tableLayoutPanel1);
			this.groupControl.Controls.Add(this.helpLabelControl);
			this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl.Location = new System.Drawing.Point(0, 0);
			this.groupControl.Name = "groupControl";
			this.groupControl.Size = new System.Drawing.Size(319, 263);
			this.groupControl.TabIndex = 1;
			this.groupControl.Text = "Other settings";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.useFaceSettingsControl, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelControl, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 20);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(315, 241);
			this.tableLayoutPanel1.TabIndex = 19;
			// 
			// useFaceSettingsControl
			// 
			this.useFaceSettingsControl.AutoSize = true;
			this.useFaceSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.useFaceSettingsControl.Checked = false;
			this.useFaceSettingsControl.Location = new System.Drawing.Point(3, 3);
			this.useFaceSettingsControl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.useFaceSettingsControl.Name = "useFaceSettingsControl";
			this.useFaceSettingsControl.Size = new System.Drawing.Size(218, 20);
			this.useFaceSettingsControl.TabIndex = 18;
			// 
			// panelControl
			// 
			this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.comboBoxEdit);
			this.panelControl.Controls.Add(this.infoLabelControl);
			this.panelControl.Controls.Add(this.labelControl);
			this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl.Location = new System.Drawing.Point(3, 26);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(309, 212);
			this.panelControl.TabIndex = 19;
			// 
			// comboBoxEdit
			// 
			this.comboBoxEdit.EditValue = "";
			this.comboBoxEdit.Location = new System.Drawing.Point(130, 3);
			this.comboBoxEdit.Name = "comboBoxEdit";
			this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit.Size = new System.Drawing.Size(100, 20);
			this.comboBoxEdit.TabIndex = 16;
			this.comboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelectedIndexChanged);
			// 
			// infoLabelControl
			// 
			this.infoLabelControl.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.infoLabelControl.Appearance.Options.UseForeColor = true;
			this.infoLabelControl.Location = new System.Drawing.Point(3, 29);
			this.infoLabelControl.Name = "infoLabelControl";
			this.infoLabelControl.Size = new System.Drawing.Size(261, 13);
			this.infoLabelControl.TabIndex = 17;
			this.infoLabelControl.Text = "Visibility of player\'s VIP level in balloons at game tables";
			// 
			// labelControl
			// 
			this.labelControl.Location = new System.Drawing.Point(3, 6);
			this.labelControl.Name = "labelControl";
			this.labelControl.Size = new System.Drawing.Size(121, 13);
			this.labelControl.TabIndex = 15;
			this.labelControl.Text = "Player\'s VIP level visibility";
			// 
			// helpLabelControl
			// 
			this.helpLabelControl.Appearance.Image = Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
			this.helpLabelControl.Appearance.Options.UseImage = true;
			this.helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.helpLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.helpLabelControl.Location = new System.Drawing.Point(83, 2);
			this.helpLabelControl.Name = "helpLabelControl";
			this.helpLabelControl.Size = new System.Drawing.Size(19, 19);
			this.helpLabelControl.TabIndex = 11;
			this.helpLabelControl.ToolTip = "Open help on Contoso documentation website";
			this.helpLabelControl.Click += new System.EventHandler(this.helpLabelControl_Click);
			// 
			// OtherAppearanceControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl);
			this.Name = "OtherAppearanceControl";
			this.Size = new System.Drawing.Size(319, 263);
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl;
		private DevExpress.XtraEditors.LabelControl labelControl;
		private DevExpress.XtraEditors.LabelControl helpLabelControl;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;
		private UseFaceSettingsControl useFaceSettingsControl;
		private DevExpress.XtraEditors.LabelControl infoLabelControl;
		private TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.PanelControl panelControl;
	}

    internal partial class OtherAppearanceControl : IAppearanceControl
    {
	    private readonly BLGameClientOtherAppearance settings;
		private readonly Helpers.WebDocPageUrl webDocPageUrl;
	    private readonly Action appearancesChanged;

	    private OtherAppearanceControl()
	    {
		    InitializeComponent();
			comboBoxEdit.Enabled = false;
	    }

	    public OtherAppearanceControl(string face,
		    BLGameClientOtherAppearance settings,
		    System.Collections.Generic.IDictionary<BizLogic.BLBaseGUID, string> levelVisibilityTypes,
		    Helpers.WebDocPageUrl webDocPageUrl, 
		    Action appearancesChanged)
		    : this ()
	    {
		    this.settings = settings;
		    this.webDocPageUrl = webDocPageUrl;
		    this.appearancesChanged = appearancesChanged;
		    useFaceSettingsControl.Init(face);
		    useFaceSettingsControl.OnCheckedChanged += UseFaceSettingsChanged;
		    UseFaceSettings = settings.Enabled;
		    Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboHelper.AddComboDictionaryItems(levelVisibilityTypes,
			    settings.LevelsVisibility,
			    comboBoxEdit);
	    }

		private bool UseFaceSettings 
	    { 
		    get => useFaceSettingsControl.Checked; 
		    set => useFaceSettingsControl.Checked = value; 
	    }

	    private BizLogic.BLBaseGUID LevelVisibility =>
		    Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboHelper.GetSelectedKey<BizLogic.BLBaseGUID>(comboBoxEdit);

	    bool IAppearanceControl.Visible
	    {
		    set => base.Visible = value;
	    }

	    public bool ValidateAppearance()
	    {
		    return true;
	    }

	    public bool HasSettings()
	    {
		    return UseFaceSettings;
	    }

	    public void Save()
	    {
		    settings.Enabled = UseFaceSettings;
			settings.LevelsVisibility = LevelVisibility;
	    }

	    private void UseFaceSettingsChanged()
		{
			comboBoxEdit.Enabled = UseFaceSettings;
			appearancesChanged?.Invoke();
		}

		private void helpLabelControl_Click(object sender, EventArgs e)
		{
			Helpers.WebDocPages.DOCS_URL_TAGS_START_OTHER_SETTINGS.Open(webDocPageUrl);
		}

	    private void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
	    {
			appearancesChanged?.Invoke();
		}
	}    
}
