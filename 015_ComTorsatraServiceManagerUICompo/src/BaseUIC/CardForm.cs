/*
 * Card dialog that shows one object through a layout editors control and drives the base card save
 * flow from that control's state. Setting the object decides read-only mode by reflection, loads
 * the editors, sets the caption and resizes the form; the first edit enables Save. On save the
 * control's validation gates the click, the editor values are updated and saved into the model,
 * and then OnBeforeSave runs the object's own verification. Verification errors throw an
 * input-data exception, which the base form shows as an error message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public class CardForm : CardBaseForm
    {
        private IContainer components = null;
        protected CardLayoutEditorsControl cardLayoutEditorsControl;

        public CardForm()
        {
            InitializeComponent();
            cardLayoutEditorsControl.EditorValueChanged = EditValueChanged;
            OnBeforeSave += CardForm_OnBeforeSave;
            Icon = AppIco.Icon;
        }

        public CardForm(object obj) : this()
        {
            DisplayedObject = obj;
        }

        /// <summary>
        /// Read-only, format and converter settings are applied before DisplayedObject, so they are
        /// in place when SetObject loads the editors.
        /// </summary>
        public CardForm(object obj, bool isReadonlyObject, IFormatProvider formatProvider, IGUIConvertersFactory guiConvertersFactory) : this()
        {
            cardLayoutEditorsControl.SetReadOnly(isReadonlyObject);
            cardLayoutEditorsControl.SetFormatProvider(formatProvider);
            cardLayoutEditorsControl.SetGuiConvertersFactory(guiConvertersFactory);
            DisplayedObject = obj;
        }

        public object DisplayedObject
        {
            get { return cardLayoutEditorsControl.ViewedObject; }
            private set { SetObject(value); }
        }

        protected override bool IsChanged => cardLayoutEditorsControl.IsChanged;

        private void SetChanged()
        {
            saveButton.Enabled = true;
        }

        private void EditValueChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        protected virtual void SetObject(object obj)
        {
            // The cast requires obj to implement IViewObject; any other type throws
            // InvalidCastException.
            IsReadonly = ReflectionManager.IsReadOnlyObject((IViewObject) obj);
            // Save starts disabled and is enabled by the first editor change through
            // EditValueChanged.
            saveButton.Enabled = false;
            ObjectLayoutEditorsModel objectLayoutEditorsModel = new ObjectLayoutEditorsModel(obj);
            cardLayoutEditorsControl.LoadObject(objectLayoutEditorsModel);
            var reportObject = obj as IReportObject;
            Text = reportObject != null ? reportObject.GetCaption() : obj.ToString();
            // Height grows by the editors' unscrollable part, then resizing is bounded: e.g. width
            // 514 and new height 300 give a minimum of 514x150 and a maximum of 1028x905.
            Height += cardLayoutEditorsControl.UnScrollableHeight;
            MinimumSize = new Size(Width, Height / 2);
            MaximumSize = new Size(2 * Width, 905);
        }

        protected override bool ValidateData()
        {
            return cardLayoutEditorsControl.ValidateControls();
        }

        protected override void Save()
        {
            // Editor values reach the model before base.Save raises its events, so OnBeforeSave
            // verifies the updated object.
            cardLayoutEditorsControl.UpdateAndSaveModel();
            base.Save();
        }

        private void CardForm_OnBeforeSave(object sender, EventArgs e)
        {
            // Objects without a verificator pass, as do null or empty error lists; otherwise every
            // error is joined into one message.
            if(!(cardLayoutEditorsControl.ViewedObject is IBizObjectVerificator verificator)) return;
            var errors = verificator.Verify();
            if(errors == null || !errors.Any()) return;
            throw new InvalidUserInputDataException(BLHelper.GetStringFromList(errors));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardForm));
            cardLayoutEditorsControl = new CardLayoutEditorsControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.cardLayoutEditorsControl);
            this.panel.Size = new System.Drawing.Size(498, 18);
            this.panel.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(407, 32);
            this.closeButton.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(326, 32);
            this.saveButton.TabIndex = 0;
            // 
            // cardLayoutEditorsControl
            // 
            this.cardLayoutEditorsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardLayoutEditorsControl.Location = new System.Drawing.Point(0, 0);
            this.cardLayoutEditorsControl.Name = "cardLayoutEditorsControl";
            this.cardLayoutEditorsControl.Size = new System.Drawing.Size(498, 18);
            this.cardLayoutEditorsControl.TabIndex = 0;
            // 
            // CardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 67);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CardForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "CardForm";
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
