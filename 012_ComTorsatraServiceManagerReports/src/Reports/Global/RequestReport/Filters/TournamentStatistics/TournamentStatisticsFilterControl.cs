/*
 * Filter control that offers three radio-style choices: tournament, tournament setting or
 * tournament series. Each choice is paired with a popup search editor. A shared CheckedChanged
 * handler keeps only the editor of the checked choice enabled. Init wraps each popup in a find
 * view, registers it with the validation provider and then hands control to the bean's Init
 * action. Save validates and then calls the bean's save action for the checked choice.
 */
using System.ComponentModel;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
    internal class TournamentStatisticsFilterControl : BaseInvokeControl
    {
        private TournamentStatisticsFilterBean bean;
        private IContainer components;
        private CheckEdit tournamentCheckEdit;
        private CheckEdit tournamentSettingCheckEdit;
        private CheckEdit tournamentSeriesCheckEdit;
        private PopupContainerEdit tournamentPopupContainerEdit;
        private DXValidationProvider validationProvider;
        private PopupContainerEdit tournamentSettingPopupContainerEdit;
        private PopupContainerEdit tournamentSeriesPopupContainerEdit;

        /// <summary>
        /// Checking the tournament option runs the shared CheckedChanged handler wired in
        /// InitializeComponent, so the control starts with only the tournament popup enabled.
        /// </summary>
        public TournamentStatisticsFilterControl()
        {
            InitializeComponent();
            this.IncludeBarManager();
            tournamentCheckEdit.Text = "Tournament";
            tournamentSettingCheckEdit.Text = "Tournament setting";
            tournamentSeriesCheckEdit.Text = "Tournament series";
            TournamentChecked = true;
        }

        /// <summary>
        /// The find views are created and registered with the validator before bean.Init runs, so
        /// that action can already use them.
        /// </summary>
        public void Init(TournamentStatisticsFilterBean bean)
        {
            this.bean = bean;
            this.bean.FindTournamentView = new FindTournamentView(tournamentPopupContainerEdit)
                                           {
                                               ObjectType = "Tournament".ToLower()
                                           };
            // The validation message is the caption text followed by the CANT_BE_EMPTY resource.
            this.bean.FindTournamentView.SetValidationProvider(validationProvider, "Tournament" + Resources.CANT_BE_EMPTY);
            this.bean.FindTournamentSettingView = new FindTournamentSettingView(tournamentSettingPopupContainerEdit)
                                                  {
                                                      ObjectType = "Tournament setting".ToLower()
                                                  };
            this.bean.FindTournamentSettingView.SetValidationProvider(validationProvider, "Tournament setting" + Resources.CANT_BE_EMPTY);
            this.bean.FindTournamentSeriesView = new FindTournamentSeriesView(tournamentSeriesPopupContainerEdit)
                                                {
                                                    ObjectType = "Tournament series".ToLower()
                                                };
            this.bean.FindTournamentSeriesView.SetValidationProvider(validationProvider, "Tournament series" + Resources.CANT_BE_EMPTY);
            this.bean.Init();
        }

        private bool TournamentChecked
        {
            get { return tournamentCheckEdit.Checked; }
            set { tournamentCheckEdit.Checked = value; }
        }
     
        private bool TournamentSettingChecked => tournamentSettingCheckEdit.Checked;

        private bool TournamentSeriesChecked => tournamentSeriesCheckEdit.Checked;

        /// <summary>
        /// All three check edits share this handler. It disables every popup, then enables the
        /// popup of the first checked option, tested in the order tournament, setting, series.
        /// Because the three options share radio group 0, normally only one of them is checked.
        /// </summary>
        private void tournamentCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            tournamentPopupContainerEdit.Enabled = false;
            tournamentSettingPopupContainerEdit.Enabled = false;
            tournamentSeriesPopupContainerEdit.Enabled = false;
            if (TournamentChecked)
            {
                tournamentPopupContainerEdit.Enabled = true;
                return;
            }
            if (TournamentSettingChecked)
            {
                tournamentSettingPopupContainerEdit.Enabled = true;
                return;
            }
            if (TournamentSeriesChecked)
                tournamentSeriesPopupContainerEdit.Enabled = true;
        }

        /// <summary>
        /// Returns false without calling any save action when validation fails. If no option is
        /// checked, it returns true and nothing is saved.
        /// </summary>
        public bool Save()
        {
            if (!validationProvider.Validate())
                return false;
            if (TournamentChecked)
                bean.SaveTournament();
            else if (TournamentSettingChecked)
                bean.SaveTournamentSetting();
            else if (TournamentSeriesChecked)
                bean.SaveTournamentSeries();
            return true;
        }

        #region Component Designer Stuff

        /// <summary>
        /// The validation provider was created with the components container, so disposing the
        /// container disposes the provider as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three check edits share RadioGroupIndex 0 and one CheckedChanged handler. The popups
        /// start at x = 126 and are anchored to the right, so they widen with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tournamentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tournamentSettingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tournamentSeriesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tournamentPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.tournamentSettingPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.tournamentSeriesPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSettingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSeriesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSettingPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSeriesPopupContainerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tournamentCheckEdit
            // 
            this.tournamentCheckEdit.Location = new System.Drawing.Point(4, 4);
            this.tournamentCheckEdit.Name = "tournamentCheckEdit";
            this.tournamentCheckEdit.Properties.AutoWidth = true;
            this.tournamentCheckEdit.Properties.Caption = "Tournament";
            this.tournamentCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.tournamentCheckEdit.Properties.RadioGroupIndex = 0;
            this.tournamentCheckEdit.Size = new System.Drawing.Size(80, 19);
            this.tournamentCheckEdit.TabIndex = 0;
            this.tournamentCheckEdit.CheckedChanged += new System.EventHandler(this.tournamentCheckEdit_CheckedChanged);
            // 
            // tournamentSettingCheckEdit
            // 
            this.tournamentSettingCheckEdit.Location = new System.Drawing.Point(4, 30);
            this.tournamentSettingCheckEdit.Name = "tournamentSettingCheckEdit";
            this.tournamentSettingCheckEdit.Properties.AutoWidth = true;
            this.tournamentSettingCheckEdit.Properties.Caption = "Tournament setting";
            this.tournamentSettingCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.tournamentSettingCheckEdit.Properties.RadioGroupIndex = 0;
            this.tournamentSettingCheckEdit.Size = new System.Drawing.Size(116, 19);
            this.tournamentSettingCheckEdit.TabIndex = 2;
            this.tournamentSettingCheckEdit.TabStop = false;
            this.tournamentSettingCheckEdit.CheckedChanged += new System.EventHandler(this.tournamentCheckEdit_CheckedChanged);
            // 
            // tournamentSeriesCheckEdit
            // 
            this.tournamentSeriesCheckEdit.Location = new System.Drawing.Point(4, 56);
            this.tournamentSeriesCheckEdit.Name = "tournamentSeriesCheckEdit";
            this.tournamentSeriesCheckEdit.Properties.AutoWidth = true;
            this.tournamentSeriesCheckEdit.Properties.Caption = "Tournament series";
            this.tournamentSeriesCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.tournamentSeriesCheckEdit.Properties.RadioGroupIndex = 0;
            this.tournamentSeriesCheckEdit.Size = new System.Drawing.Size(111, 19);
            this.tournamentSeriesCheckEdit.TabIndex = 4;
            this.tournamentSeriesCheckEdit.TabStop = false;
            this.tournamentSeriesCheckEdit.CheckedChanged += new System.EventHandler(this.tournamentCheckEdit_CheckedChanged);
            // 
            // tournamentPopupContainerEdit
            // 
            this.tournamentPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tournamentPopupContainerEdit.Location = new System.Drawing.Point(126, 4);
            this.tournamentPopupContainerEdit.Name = "tournamentPopupContainerEdit";
            this.tournamentPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tournamentPopupContainerEdit.Size = new System.Drawing.Size(265, 20);
            this.tournamentPopupContainerEdit.TabIndex = 6;
            // 
            // tournamentSettingPopupContainerEdit
            // 
            this.tournamentSettingPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tournamentSettingPopupContainerEdit.Location = new System.Drawing.Point(126, 30);
            this.tournamentSettingPopupContainerEdit.Name = "tournamentSettingPopupContainerEdit";
            this.tournamentSettingPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tournamentSettingPopupContainerEdit.Size = new System.Drawing.Size(265, 20);
            this.tournamentSettingPopupContainerEdit.TabIndex = 7;
            // 
            // tournamentSeriesPopupContainerEdit
            // 
            this.tournamentSeriesPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tournamentSeriesPopupContainerEdit.Location = new System.Drawing.Point(126, 56);
            this.tournamentSeriesPopupContainerEdit.Name = "tournamentSeriesPopupContainerEdit";
            this.tournamentSeriesPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tournamentSeriesPopupContainerEdit.Size = new System.Drawing.Size(265, 20);
            this.tournamentSeriesPopupContainerEdit.TabIndex = 8;
            // 
            // TournamentStatisticsFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tournamentSeriesPopupContainerEdit);
            this.Controls.Add(this.tournamentSettingPopupContainerEdit);
            this.Controls.Add(this.tournamentPopupContainerEdit);
            this.Controls.Add(this.tournamentSeriesCheckEdit);
            this.Controls.Add(this.tournamentSettingCheckEdit);
            this.Controls.Add(this.tournamentCheckEdit);
            this.Name = "TournamentStatisticsFilterControl";
            this.Size = new System.Drawing.Size(394, 79);
            ((System.ComponentModel.ISupportInitialize)(this.tournamentCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSettingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSeriesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSettingPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournamentSeriesPopupContainerEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
