/*
 * A DevExpress WinForms dialog with one tab per exchange rate setting. It passes save, cancel,
 * help-link and level-button events to the presenter given through SetPresenter, which must be
 * called before any event fires. The presenter drives the rest: caption and face text, enabling
 * Save, and adding and selecting tabs. Showing the per-level sets widens the window by the widest
 * tab's extra width, within size limits set when the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    internal class EditExchangeRatesForm: BaseForm
    {
        /// <summary>
        /// The face label allows HTML strings, so the face appears in bold.
        /// </summary>
        private const string FACE = "<b>{0}</b> CP exchange";
        /// <summary>
        /// Window caption; face "VIP" and wallet currency "USD" give "VIP CP exchange to USD".
        /// </summary>
        private const string CAPTION = "{0} CP exchange to {1}";
        private CPExchangeRateSettingsPresenter presenter;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraEditors.LabelControl faceLabelControl;
        private DevExpress.XtraEditors.HyperLinkEdit helpHyperLinkEdit;
        private DevExpress.XtraEditors.SimpleButton differByLevelSimpleButton;
        
        public EditExchangeRatesForm()
        {
            InitializeComponent();
        }

        public void SetPresenter(CPExchangeRateSettingsPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void ShowDifferByLevel(bool show)
        {
            differByLevelSimpleButton.Visible = show;
        }

        public void AddCompPointsExchangeRatesSet(SingleCPExchangeRateSettingsTabPage control)
        {
            xtraTabControl.TabPages.Add(control);
        }

        public void SetFace(string face)
        {
            faceLabelControl.Text = string.Format(FACE,face);
        }

        public void SetCaption(string face, string wallet)
        {
            Text = string.Format(CAPTION, face, wallet);
        }

        public void SaveEnabled(bool enabled)
        {
            saveSimpleButton.Enabled = enabled;
        }

        private void helpHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            presenter.Open();
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.Save();
        }

        /// <summary>
        /// Wired to the button named closeSimpleButton, whose text is Cancel.
        /// </summary>
        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.Close();
        }

        private void differByLevelSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.ShowCompPointsExchangeRateSets();
        }

        public void SelectSetting(SingleCPExchangeRateSettingsTabPage tabPage)
        {
            xtraTabControl.SelectedTabPage = tabPage;
        }

        /// <summary>
        /// Every tab page is cast to SingleCPExchangeRateSettingsTabPage, so only such pages may be
        /// added. Each tab reveals its sets control and returns the width it needs, and the form
        /// grows by the largest: returns of 150 and 220 add 220 pixels. MaximumSize is cleared
        /// first because a maximum width equal to the current width would block the growth. It is
        /// then reset to the new width and the previous maximum height.
        /// </summary>
        public void ShowCompPointsExchangeRateSets()
        {
            ICollection<int> maxWidth = new List<int>();
            foreach (SingleCPExchangeRateSettingsTabPage tab in xtraTabControl.TabPages)
            {
                maxWidth.Add(tab.CompPointsExchangeRateSettingsControl.ShowCompPointsExchangeRatesSetsControl());
            }
            int maxHeight = MaximumSize.Height;
            MaximumSize = new Size(0, 0);
            Width += maxWidth.Max();
            MaximumSize = new Size(Width, maxHeight);
        }

        /// <summary>
        /// Takes the designer size as the minimum and lets the height stretch to three times it
        /// while the width stays fixed. For example, a form 400 pixels high may grow to 1200.
        /// </summary>
        private void EditExchangeRatesForm_Load(object sender, EventArgs e)
        {
            MinimumSize = new Size(Width, Height);
            MaximumSize = new Size(Width, 3 * Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.faceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.helpHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.differByLevelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpHyperLinkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeSimpleButton.Location = new System.Drawing.Point(291, 326);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 5;
            this.closeSimpleButton.Text = "Cancel";
            this.closeSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(210, 326);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 4;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraTabControl.Appearance.Options.UseBackColor = true;
            this.xtraTabControl.Location = new System.Drawing.Point(12, 32);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.Size = new System.Drawing.Size(358, 285);
            this.xtraTabControl.TabIndex = 2;
            // 
            // faceLabelControl
            // 
            this.faceLabelControl.AllowHtmlString = true;
            this.faceLabelControl.Location = new System.Drawing.Point(12, 9);
            this.faceLabelControl.Name = "faceLabelControl";
            this.faceLabelControl.Size = new System.Drawing.Size(46, 13);
            this.faceLabelControl.TabIndex = 0;
            this.faceLabelControl.Text = "faceLabel";
            // 
            // helpHyperLinkEdit
            // 
            this.helpHyperLinkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpHyperLinkEdit.Location = new System.Drawing.Point(348, 5);
            this.helpHyperLinkEdit.Name = "helpHyperLinkEdit";
            this.helpHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.helpHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.helpHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.helpHyperLinkEdit.Properties.Image = Resources.knowledgebasearticle;
            this.helpHyperLinkEdit.Properties.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.helpHyperLinkEdit.Size = new System.Drawing.Size(20, 20);
            this.helpHyperLinkEdit.TabIndex = 1;
            this.helpHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.helpHyperLinkEdit_OpenLink);
            // 
            // differByLevelSimpleButton
            // 
            this.differByLevelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.differByLevelSimpleButton.Location = new System.Drawing.Point(12, 326);
            this.differByLevelSimpleButton.Name = "differByLevelSimpleButton";
            this.differByLevelSimpleButton.Size = new System.Drawing.Size(104, 23);
            this.differByLevelSimpleButton.TabIndex = 3;
            this.differByLevelSimpleButton.Text = "<< Differ by level";
            this.differByLevelSimpleButton.Click += new System.EventHandler(this.differByLevelSimpleButton_Click);
            // 
            // EditExchangeRatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 361);
            this.Controls.Add(this.differByLevelSimpleButton);
            this.Controls.Add(this.helpHyperLinkEdit);
            this.Controls.Add(this.faceLabelControl);
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.closeSimpleButton);
            this.MaximizeBox = false;
            this.Name = "EditExchangeRatesForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit comp points exchange rates";
            this.Load += new System.EventHandler(this.EditExchangeRatesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpHyperLinkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
