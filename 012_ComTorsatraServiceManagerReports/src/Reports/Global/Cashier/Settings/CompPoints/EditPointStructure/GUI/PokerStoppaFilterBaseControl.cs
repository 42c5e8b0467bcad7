/*
 * Base for the filter panels: it holds a name label and a name text box, exposes their text, and
 * offers a virtual MinMaxControl that subclasses override with their own min/max filter. Label and
 * text-box writes go through Invoke so they run on the control's thread.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    internal class PokerStoppaFilterBaseControl : BaseInvokeControl
    {
        /// <summary>
        /// Entity Name Label
        /// </summary>
        protected LabelControl entityNameLabel;

        /// <summary>
        /// Entity Name Textedit 
        /// </summary>
        protected TextEdit entityNameTE;

        public PokerStoppaFilterBaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Getter-only and never assigned here, so it returns null unless a subclass overrides it.
        /// </summary>
        public virtual MinMaxFilterControl MinMaxControl { get; }

        /// <summary>
        /// Sets the mask for the entity name
        /// </summary>
        /// <param name="value">The mask to be set</param>
        public void SetNameMask(ValidityData value)
        {
            // Unlike the setters here, applies the mask without Invoke.
            DevExpressControlHelper.SetTextEditMask(this.entityNameTE, value);
        }

        /// <summary>
        /// Sets text displayed by the entity name label
        /// </summary>
        /// <param name="value">The text to be shown</param>
        public void SetEntityNameText(string value)
        {
            this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
            {
                this.entityNameLabel.Text = value;
            }));
        }

        /// <summary>
        /// Entity name (machine name, player account)
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string EntityName
        {
            get
            {
                // Read directly, without the Invoke used by the setter.
                return this.entityNameTE.Text;
            }

            set
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.entityNameTE.Text = value;
                }));
            }
        }

        private void InitializeComponent()
        {
            this.entityNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.entityNameTE = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.entityNameTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // entityNameLabel
            // 
            this.entityNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.entityNameLabel.Location = new System.Drawing.Point(6, 101);
            this.entityNameLabel.Name = "entityNameLabel";
            this.entityNameLabel.Size = new System.Drawing.Size(27, 13);
            this.entityNameLabel.TabIndex = 1;
            this.entityNameLabel.Text = "Name";
            // 
            // entityNameTE
            // 
            this.entityNameTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.entityNameTE.Location = new System.Drawing.Point(3, 120);
            this.entityNameTE.Name = "entityNameTE";
            this.entityNameTE.Size = new System.Drawing.Size(147, 20);
            this.entityNameTE.TabIndex = 2;
            // 
            // PokerStoppaFilterBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.entityNameTE);
            this.Controls.Add(this.entityNameLabel);
            this.Name = "PokerStoppaFilterBaseControl";
            this.Size = new System.Drawing.Size(160, 154);
            ((System.ComponentModel.ISupportInitialize)(this.entityNameTE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
