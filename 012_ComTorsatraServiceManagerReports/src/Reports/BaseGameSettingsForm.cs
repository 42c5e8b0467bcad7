/*
 * Provides the base tabbed wizard form for game settings, with game math, auto-control and jackpot
 * pages plus a warning label and a save button. The constructor creates the pages, but they are
 * added to the tab control only when the form loads, through the virtual AddPages, and they start
 * hidden. Most setters marshal their work to the UI thread with Invoke, so other threads can
 * toggle pages, saving, editing and read-only state. The label setters write to the label
 * directly.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        internal class BaseGameSettingsForm : TabbedWizardForm
        {
            #region Fields

            private readonly JackpotsSettingsControl jackpotsSettingsControl;
            private readonly GameMathSettingsControl gameMathSettingsControl;
            private readonly AutocontrolControl autocontrolControl;

            #endregion Fields

            #region Constructors

            /// <summary>
            /// InitializeComponent runs first because it creates warningLabel, which TotalText and
            /// ShowWarning write to.
            /// </summary>
            protected BaseGameSettingsForm()
            {
                InitializeComponent();

                gameMathSettingsControl = new GameMathSettingsControl();
                jackpotsSettingsControl = new JackpotsSettingsControl();
                autocontrolControl = new AutocontrolControl();
                TotalText = string.Empty;
                EnableSaving = false;
                ShowWarning = false;
            }

            #endregion Constructors

            #region Methods

            /// <summary>
            /// Subclasses override this to change the pages; it runs from the Load handler, and
            /// here the three pages are added in this order and then hidden.
            /// </summary>
            protected virtual void AddPages()
            {
                AddPage(gameMathSettingsControl, "Game Math");
                AddPage(autocontrolControl, "AutoControl");
                AddPage(jackpotsSettingsControl, "Jackpots Settings");
                GameMathSettingsEnabled = false;
                AutocontrolControlSettingsEnabled = false;
                JackpotsSettingsEnabled = false;
            }

            #endregion Methods

            #region Properties

            public JackpotsSettingsControl JackpotsSettingsControl => jackpotsSettingsControl;

            public GameMathSettingsControl GameMathSettingsControl => gameMathSettingsControl;

            public AutocontrolControl AutocontrolControl => autocontrolControl;

            /// <summary>
            /// Write-only; true shows the jackpots page and false hides it through VisiblePage.
            /// </summary>
            public bool JackpotsSettingsEnabled
            {
                set => Invoke((MethodInvoker) delegate { VisiblePage(jackpotsSettingsControl, value); });
            }

            public bool GameMathSettingsEnabled
            {
                set => Invoke((MethodInvoker) delegate { VisiblePage(gameMathSettingsControl, value); });
            }

            public bool AutocontrolControlSettingsEnabled
            {
                set => Invoke((MethodInvoker) delegate { VisiblePage(autocontrolControl, value); });
            }

            #endregion Properties

            #region Event handling

            private void BaseGameSettingsForm_Load(object sender, EventArgs e)
            {
                AddPages();
            }

            /// <summary>
            /// Shares warningLabel with TotalText; whichever setter runs last decides the text and
            /// its colour, red here and black there.
            /// </summary>
            public string TotalWarningText
            {
                set
                {
                    warningLabel.ForeColor = System.Drawing.Color.Red;
                    warningLabel.Text = value;
                }
            }

            public string TotalText
            {
                set
                {
                    warningLabel.ForeColor = System.Drawing.Color.Black;
                    warningLabel.Text = value;
                }
            }

            public bool ShowWarning
            {
                set => warningLabel.Visible = value;
            }

            public bool EnableSaving
            {
                set => Invoke((MethodInvoker) delegate { saveButton.Enabled = value; });
            }

            /// <summary>
            /// One chained assignment gives all three page controls the same Enabled value inside a
            /// single Invoke.
            /// </summary>
            public bool EditingEnabled
            {
                set
                {
                    Invoke(
                        (MethodInvoker) delegate
                        {
                            JackpotsSettingsControl.Enabled = GameMathSettingsControl.Enabled
                            = AutocontrolControl.Enabled = value;
                        });
                }
            }

            /// <summary>
            /// Applies DevExpressControlHelper.SetReadonly to each page control with the same
            /// value.
            /// </summary>
            public bool ReadonlyControls
            {
                set
                {
                    Invoke((MethodInvoker) delegate
                    {
                        DevExpressControlHelper.SetReadonly(value, jackpotsSettingsControl);
                        DevExpressControlHelper.SetReadonly(value, gameMathSettingsControl);
                        DevExpressControlHelper.SetReadonly(value, autocontrolControl);
                    });
                }
            }

            /// <summary>
            /// Each of the three setters does its own Invoke, so this makes three calls to the UI
            /// thread.
            /// </summary>
            public bool PagesEnabled
            {
                set
                {
                    GameMathSettingsEnabled = AutocontrolControlSettingsEnabled =
                        JackpotsSettingsEnabled = value;
                }
            }

            /// <summary>
            /// Hides the inherited Close; the cast to Form calls the base method rather than this
            /// one, and Invoke runs it on the UI thread.
            /// </summary>
            public void Close()
            {
                Invoke((MethodInvoker) delegate { ((System.Windows.Forms.Form) this).Close(); });
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }

            #endregion Event handling

            #region Windows Form Designer generated code

            /// <summary>
            /// Designer layout: creates warningLabel and places the inherited navigation buttons
            /// and tab control; the Load event is wired here so that AddPages runs.
            /// </summary>
            private void InitializeComponent()
            {
                this.warningLabel = new DevExpress.XtraEditors.LabelControl();
                ((System.ComponentModel.ISupportInitialize) (this.tabControl)).BeginInit();
                this.SuspendLayout();
                // 
                // prevButton
                // 
                this.prevButton.Location = new System.Drawing.Point(677, 378);
                this.prevButton.TabIndex = 3;
                // 
                // nextButton
                // 
                this.nextButton.Location = new System.Drawing.Point(758, 378);
                this.nextButton.TabIndex = 4;
                // 
                // saveButton
                // 
                this.saveButton.Location = new System.Drawing.Point(855, 378);
                this.saveButton.TabIndex = 5;
                // 
                // cancelButton
                // 
                this.cancelButton.Location = new System.Drawing.Point(936, 378);
                this.cancelButton.TabIndex = 6;
                // 
                // tabControl
                // 
                this.tabControl.Location = new System.Drawing.Point(12, 38);
                this.tabControl.Size = new System.Drawing.Size(999, 329);
                // 
                // warningLabel
                // 
                this.warningLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
                this.warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
                this.warningLabel.Location = new System.Drawing.Point(12, 378);
                this.warningLabel.Name = "warningLabel";
                this.warningLabel.Size = new System.Drawing.Size(337, 13);
                this.warningLabel.TabIndex = 2;
                this.warningLabel.Text = "warningLabel";
                // 
                // BaseGameSettingsForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1019, 413);
                this.Controls.Add(this.warningLabel);
                this.MinimumSize = new System.Drawing.Size(850, 400);
                this.Name = "BaseGameSettingsForm";
                this.Load += new System.EventHandler(this.BaseGameSettingsForm_Load);
                this.Controls.SetChildIndex(this.saveButton, 0);
                this.Controls.SetChildIndex(this.warningLabel, 0);
                this.Controls.SetChildIndex(this.nextButton, 0);
                this.Controls.SetChildIndex(this.prevButton, 0);
                this.Controls.SetChildIndex(this.cancelButton, 0);
                this.Controls.SetChildIndex(this.tabControl, 0);
                ((System.ComponentModel.ISupportInitialize) (this.tabControl)).EndInit();
                this.ResumeLayout(false);

            }

            private System.ComponentModel.IContainer components;
            /// <summary>
            /// Protected so derived forms can reach the label directly.
            /// </summary>
            protected LabelControl warningLabel;

            #endregion Windows Form Designer generated code
        }
    }
}
