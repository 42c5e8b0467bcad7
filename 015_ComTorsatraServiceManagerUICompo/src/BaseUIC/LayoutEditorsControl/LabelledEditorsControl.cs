using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl {



    /// <summary> A user control that displays a single labelled editor with child-editors. </summary>
    public class LabelledEditorsControl : XtraUserControl, IValidatedControl {



        /// <summary> The text edit control. </summary>
        private readonly TextEdit edit;

        /// <summary> Required designer variable. </summary>
        private IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private PanelControl editPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem editLayoutControlItem;



        /// <summary> Constructs and initializes the control. </summary>
        public LabelledEditorsControl() {
            // Must run before the editor constructor body, which adds the edit to editPanelControl
            // created here.
            InitializeComponent();
        }

        /// <summary> Constructs and initializes the control with the text edit that is inserted. </summary>
        public LabelledEditorsControl(TextEdit edit) : this() {

            // Insert the edit into the edit panel control.
            editPanelControl.Controls.Add(edit);

            // Fills the panel so the edit takes the item's width; the control's height is held at
            // 21 by its minimum and maximum size.
            edit.Dock = DockStyle.Fill;

            // Register to input validation events.
            edit.Validating += edit_Validating;

            // Register for edit value change events.
            edit.EditValueChanged += edit_ValueChanged;

            // Assigned last; a control built with the parameterless constructor keeps this null,
            // so Value and the validation methods need the editor constructor.
            this.edit = edit;
        }

        /// <summary> Gets or sets the current value according to the edits. </summary>
        public object Value {
            get {
                return edit.EditValue;
            }
            set {
                edit.EditValue = value;
            }
        }

        /// <summary> Sets the label in the layout language. </summary>
        public void SetLabel(string text) {
            // The caption sits left of the edit and auto-sizes to the text.
            editLayoutControlItem.Text = text;
        }


        /// <summary> Occours when the control has finished validating input. </summary>
        public event EventHandler EditValidated;

        /// <summary> Occurs when text editor validating the text. </summary>
        private void edit_Validating(object sender, CancelEventArgs args) {
            // Report input validation events.
            if (EditValidated != null) { EditValidated(sender, args); }
        }


        /// <summary> Occurs when the value of the edit is changed. </summary>
        public event EventHandler EditValueChanged;

        /// <summary> Occurs when the value of the edit is changed. </summary>
        private void edit_ValueChanged(object sender, EventArgs args) {
            // Report edit value changed events.
            if (EditValueChanged != null) { EditValueChanged(sender, args); }
        }


        /// <summary> Associates the supplied validation provider with the supplied validation rules for this editor. </summary>
        public void SetValidationRules(DXValidationProvider validationProvider, ICollection<ValidationRule> validationRules) {
            // The provider holds one rule per control, so the rules are wrapped in one chain; a
            // second call replaces the earlier chain.
            validationProvider.SetValidationRule(edit, new ChainValidationRule(validationRules));
        }

        /// <summary> Disassociates the supplied validation provider from validation rules for this editor. </summary>
        public void ResetValidationRules(DXValidationProvider validationProvider) {
            // Passing null detaches the chain set by SetValidationRules.
            validationProvider.SetValidationRule(edit, null);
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
            editPanelControl = new PanelControl();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            editLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)editPanelControl).BeginInit();
            ((ISupportInitialize)layoutControlGroup).BeginInit();
            ((ISupportInitialize)editLayoutControlItem).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(editPanelControl);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new System.Drawing.Size(80, 21);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // editPanelControl
            // 
            editPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editPanelControl.Location = new System.Drawing.Point(0, 0);
            editPanelControl.Name = "editPanelControl";
            editPanelControl.Size = new System.Drawing.Size(54, 21);
            editPanelControl.TabIndex = 4;
            // 
            // layoutControlGroup
            // 
            layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { editLayoutControlItem });
            layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup.Name = "layoutControlGroup";
            layoutControlGroup.Size = new System.Drawing.Size(80, 21);
            layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup.Text = "layoutControlGroup";
            layoutControlGroup.TextVisible = false;
            // 
            // editLayoutControlItem
            // 
            editLayoutControlItem.Control = editPanelControl;
            editLayoutControlItem.CustomizationFormText = "editLayoutControlItem";
            editLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            editLayoutControlItem.MinSize = new System.Drawing.Size(20, 21);
            editLayoutControlItem.Name = "editLayoutControlItem";
            editLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            editLayoutControlItem.Size = new System.Drawing.Size(80, 21);
            editLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            editLayoutControlItem.Text = "label";
            editLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            editLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            editLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
            editLayoutControlItem.TextToControlDistance = 4;
            // 
            // LabelledEditorsControl
            // 
            Controls.Add(layoutControl);
            MaximumSize = new System.Drawing.Size(0, 21);
            MinimumSize = new System.Drawing.Size(80, 21);
            Name = "LabelledEditorsControl";
            Size = new System.Drawing.Size(80, 21);
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)editPanelControl).EndInit();
            ((ISupportInitialize)layoutControlGroup).EndInit();
            ((ISupportInitialize)editLayoutControlItem).EndInit();
            ResumeLayout(false);
        }

    }
}
