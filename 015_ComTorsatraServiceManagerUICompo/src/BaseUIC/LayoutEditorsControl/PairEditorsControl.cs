using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;


namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl {

    /// <summary> A user control that displays a range of two child-editors. </summary>
    public class PairEditorsControl : XtraUserControl, IValidatedControl {

        /// <summary> If the editors form a range; otherwise they form a sum. </summary>
        private readonly bool isRange; // :, +

        /// <summary> The edit in the from panel. </summary>
        private readonly BaseEdit fromEdit;

        /// <summary> The edit in the to panel. </summary>
        private readonly BaseEdit toEdit;

        /// <summary> Hold the validation provider associated with 'SetValidationRules'. </summary>
        private DXValidationProvider validationProvider;

        /// <summary> If this control is marked as required. </summary>
        private bool required;

        /// <summary> Required designer variable. </summary>
        private IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private PanelControl toPanelControl;
        private PanelControl fromPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem formLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem toLayoutControlItem;



        /// <summary> Constructs and initializes the control. </summary>
        private PairEditorsControl() {
            // Private so the pair can only be built with both editors and the range flag.
            InitializeComponent();
        }

        /// <summary> Constructs and initializes the control with the edits in each panel. </summary>
        public PairEditorsControl(BaseEdit fromEdit, BaseEdit toEdit, bool isRange) : this() {

            // Insert the edits into the panel controls.
            AddControl(fromPanelControl, fromEdit);
            // Both edits fill their panels; the two layout items start at 140 pixels each of the
            // 280 width.
            AddControl(toPanelControl, toEdit);


            // Register to edit ValueChanged or LostFocus events.
            fromEdit.Validated += fromEdit_Validated;
            // One handler serves both editors; it acts on the sender, not on a fixed editor.
            fromEdit.EnabledChanged += edit_EnabledChanged;

            fromEdit.EditValueChanged += On_EditValueChanged;

            toEdit.Validated += toEdit_Validated;
            toEdit.EnabledChanged += edit_EnabledChanged;

            // Both editors forward through one event, so subscribers tell them apart by sender.
            toEdit.EditValueChanged += On_EditValueChanged;


            this.fromEdit = fromEdit;
            this.toEdit = toEdit;
            this.isRange = isRange;
            // The to item's caption shows the separator between the editors: ':' for a range, '+' for a sum.
            toLayoutControlItem.TextVisible = true;
            toLayoutControlItem.Text = isRange ? ":" : "+";
            formLayoutControlItem.Text = string.Empty;
        }


        /// <summary> Make the edits required editors. </summary>
        public void SetRequired(bool required) {
            // Read only in SetValidationRules, so call this first; a later change has no effect
            // until the rules are set again.
            this.required = required;
        }


        /// <summary> Inserts the supplied control into the supplied panel. </summary>
        private static void AddControl(Control panelControl, Control edit) {
            panelControl.Controls.Add(edit);
            edit.Dock = DockStyle.Fill;
        }


        /// <summary> Associates the supplied validation provider with the supplied validation rules for this editor. </summary>
        public virtual void SetValidationRules(DXValidationProvider validationProvider, ICollection<ValidationRule> validationRules) {
            // Kept so edit_EnabledChanged can clear the error of an editor that gets disabled.
            this.validationProvider = validationProvider;

            // Create copies of the validations rules since they are modified for the two editors.
            var fromRules = new List<ValidationRule>(validationRules);
            // The copies are shallow: both editors share the caller's rule objects, and the
            // caller's collection is left unchanged.
            var toRules = new List<ValidationRule>(validationRules);

            if (required) {
                // Each editor is validated against the other editor.
                fromRules.Add(new RequiredRangeValidationRule(toEdit));
                toRules.Add(new RequiredRangeValidationRule(fromEdit));
            }
            // The order check sits on the from editor only, so a reversed range is reported there;
            // a sum gets no such check.
            if (isRange) {
                fromRules.Add(new RangeValidationRule(toEdit));
            }
            // Each call replaces the editors' earlier chains.
            validationProvider.SetValidationRule(fromEdit, new ChainValidationRule(fromRules));
            validationProvider.SetValidationRule(toEdit, new ChainValidationRule(toRules));
        }

        /// <summary> Disassociates the supplied validation provider from validation rules for this editor. </summary>
        public void ResetValidationRules(DXValidationProvider validationProvider) {
            // Cleared first so disabling an editor no longer touches this provider.
            this.validationProvider = null;
            validationProvider.SetValidationRule(fromEdit, null);
            validationProvider.SetValidationRule(toEdit, null);
        }


        /// <summary> Occours when the control has finished validating input. </summary>
        public event EventHandler EditValidated;

        /// <summary> Occurs when control validates input or looses focus. </summary>
        private void fromEdit_Validated(object sender, EventArgs args) {
            // Report input validation events.
            if (EditValidated != null) { EditValidated(sender, args); }
        }

        /// <summary> Sets the label in the layout language. </summary>
        public void SetLabel(string label) {
            // The from item's caption is empty by default; it shows left of the from editor once a
            // label is set.
            formLayoutControlItem.TextVisible = true;
            formLayoutControlItem.Text = label;
        }

        /// <summary> Occurs when control validates input or looses focus. </summary>
        private void toEdit_Validated(object sender, EventArgs args) {
            // Report input validation events.
            if (EditValidated != null) { EditValidated(sender, args); }
        }


        /// <summary> Occurs when the value of the edits are changed. </summary>
        public event EventHandler EditValueChanged;

        /// <summary> Occurs when the value of the edits are changed. </summary>
        private void On_EditValueChanged(object sender, EventArgs args) {
            // Report edit value changed events.
            if (EditValueChanged != null) { EditValueChanged(sender, args); }
        }


        /// <summary> Occurs when the control is enabled or disabled. </summary>
        private void edit_EnabledChanged(object sender, EventArgs args) {

            // Clear the validation state of disabled editors so that their data can be reset.
            if (validationProvider == null) {return;}

            // Only disabling clears the error; re-enabling does not validate the editor again.
            if (!((Control)sender).Enabled) { validationProvider.RemoveControlError((Control)sender);}
        }


        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> Builds the layout of the control. </summary>
        private void InitializeComponent() {
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            toPanelControl = new PanelControl();
            fromPanelControl = new PanelControl();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            formLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            toLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)toPanelControl).BeginInit();
            ((ISupportInitialize)fromPanelControl).BeginInit();
            ((ISupportInitialize)layoutControlGroup).BeginInit();
            ((ISupportInitialize)formLayoutControlItem).BeginInit();
            ((ISupportInitialize)toLayoutControlItem).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(toPanelControl);
            layoutControl.Controls.Add(fromPanelControl);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new System.Drawing.Size(280, 21);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // toPanelControl
            // 
            toPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            toPanelControl.Location = new System.Drawing.Point(144, 0);
            toPanelControl.Name = "toPanelControl";
            toPanelControl.Size = new System.Drawing.Size(136, 21);
            toPanelControl.TabIndex = 0;
            // 
            // fromPanelControl
            // 
            fromPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fromPanelControl.Location = new System.Drawing.Point(0, 0);
            fromPanelControl.Name = "fromPanelControl";
            fromPanelControl.Size = new System.Drawing.Size(24, 21);
            fromPanelControl.TabIndex = 4;
            // 
            // layoutControlGroup
            // 
            layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { formLayoutControlItem, toLayoutControlItem });
            layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup.Name = "layoutControlGroup";
            layoutControlGroup.Size = new System.Drawing.Size(280, 21);
            layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup.Text = "layoutControlGroup";
            layoutControlGroup.TextVisible = false;
            // 
            // formLayoutControlItem
            // 
            formLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            formLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            formLayoutControlItem.Control = fromPanelControl;
            formLayoutControlItem.CustomizationFormText = "formLayoutControlItem";
            formLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            formLayoutControlItem.MinSize = new System.Drawing.Size(20, 21);
            formLayoutControlItem.Name = "formLayoutControlItem";
            formLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            formLayoutControlItem.Size = new System.Drawing.Size(140, 21);
            formLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            formLayoutControlItem.Text = "formLayoutControlItem";
            formLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            formLayoutControlItem.TextSize = new System.Drawing.Size(112, 13);
            // 
            // toLayoutControlItem
            // 
            toLayoutControlItem.Control = toPanelControl;
            toLayoutControlItem.CustomizationFormText = ":";
            toLayoutControlItem.Location = new System.Drawing.Point(140, 0);
            toLayoutControlItem.MinSize = new System.Drawing.Size(20, 21);
            toLayoutControlItem.Name = "toLayoutControlItem";
            toLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
            toLayoutControlItem.Size = new System.Drawing.Size(140, 21);
            toLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            toLayoutControlItem.Text = "toLayoutControlItem";
            toLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            toLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            toLayoutControlItem.TextToControlDistance = 0;
            toLayoutControlItem.TextVisible = false;
            // 
            // PairEditorsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl);
            MaximumSize = new System.Drawing.Size(0, 21);
            MinimumSize = new System.Drawing.Size(80, 21);
            Name = "PairEditorsControl";
            Size = new System.Drawing.Size(280, 21);
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)toPanelControl).EndInit();
            ((ISupportInitialize)fromPanelControl).EndInit();
            ((ISupportInitialize)layoutControlGroup).EndInit();
            ((ISupportInitialize)formLayoutControlItem).EndInit();
            ((ISupportInitialize)toLayoutControlItem).EndInit();
            ResumeLayout(false);
        }
    }
}
