/*
 * Presents an editor window for a list of comp-points earn structures. The caller injects a filter
 * control and a ranges control, fills the list, and listens to the OnStructureChanged,
 * OnNewStructure and OnSave handlers. Selection drives which structure is edited. Typing in the
 * name box writes straight into the selected bean, and Up/Down reorder the live list items. Most
 * public setters run their work through Invoke, so a controller on another thread can drive the
 * form, but the window handle must exist first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    /// <summary>
    /// Holds no structure data of its own beyond the list items and the remembered
    /// OldSelectedStructure; the caller reads PointStructures and the injected controls when
    /// saving.
    /// </summary>
    internal class PointStructureForm : BaseForm
    {
        /// <summary>
        /// Must implement IReadOnlyControl, because EnableStructureProperties casts it when the
        /// selection changes.
        /// </summary>
        private Control filterControl;
        private RangesBaseControl rangesControl;
        private CompPointsEarnStructureBean oldSelectedStructure;

        public SimpleHandler OnStructureChanged;
        public SimpleHandler OnNewStructure;
        public SimpleHandler OnSave;

        private System.ComponentModel.IContainer components;
        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private ListBoxControl pointStructuresList;
        private SimpleButton delButton;
        private SimpleButton newButton;
        private SimpleButton downButton;
        private SimpleButton upButton;
        private GroupControl filterGroup;
        private GroupControl pointStructureGroup;
        private GroupControl structuresListGroup;
        private PanelControl mainPanelControl;
        private SplitterControl filterSplitterControl;
        private SplitterControl mainSplitterControl;
        private LabelControl nameLabel;
        private TextEdit pointStructureNameTE;
        private PanelControl panelControl1;

        public PointStructureForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
        }

        /// <summary>
        /// Call before a structure is selected, since CheckEnabledControls reaches this control
        /// through FilterControl.
        /// </summary>
        public void AddFilterControl(Control newFilterControl)
        {
            filterControl = newFilterControl;
            filterGroup.Controls.Add(filterControl);
        }

        public void AddRangesControl(RangesBaseControl newRangesControl)
        {
            rangesControl = newRangesControl;
            pointStructureGroup.Controls.Add(rangesControl);
        }

        public string PointStructureName
        {
            get
            {
                return pointStructureNameTE.Text;
            }
            set
            {
                // Invoke blocks until the UI thread has set the text, and setting it raises
                // EditValueChanged, which copies the value into the selected bean.
                Invoke(new
                    MethodInvoker(
                    delegate
                    {
                        pointStructureNameTE.Text = value;
                    }
                    ));
            }
        }

        public ValidityData PointStructureNameMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask(pointStructureNameTE, value);
            }
        }

        public void AddPointStructure(CompPointsEarnStructureBean structure)
        {
            Invoke(new
                MethodInvoker(
                delegate
                {
                    pointStructuresList.BeginUpdate();
                    pointStructuresList.Items.Add(structure);
                    pointStructuresList.EndUpdate();
                    CheckUpDownButtonEnable();
                }
                ));
        }

        /// <summary>
        /// Moves the selection before removing, so the handler for the new selection runs while the
        /// old item is still present. With items [A,B,C] and C selected, index 0 is chosen and C is
        /// removed; with A selected, B is chosen and A removed, leaving B at index 0.
        /// </summary>
        private void DeleteSelectedPointStructure()
        {
            Invoke(new
                MethodInvoker(
                delegate
                {
                    int currentPosition = pointStructuresList.SelectedIndex;
                    int lastIndexPosition = pointStructuresList.Items.Count - 1;

                    if (currentPosition + 1 > lastIndexPosition)
                    {
                        pointStructuresList.SelectedIndex = 0;
                    }
                    else
                    {
                        pointStructuresList.SelectedIndex = currentPosition + 1;
                    }

                    pointStructuresList.Items.RemoveAt(currentPosition);
                }
                ));

        }

        public void ClearPointStructures()
        {
            Invoke(new
                MethodInvoker(
                delegate
                {
                    pointStructuresList.Items.Clear();
                }
                ));
        }

        /// <summary>
        /// Turns the main panel and Save on or off together; Save turns them off, so the controller
        /// must turn them back on or close the form.
        /// </summary>
        public bool EnabledAll
        {
            set
            {
                Invoke(
                new MethodInvoker(
                    delegate
                    {
                        mainPanelControl.Enabled = value;
                        saveButton.Enabled = value;
                    }
                ));
            }
        }

        /// <summary>
        /// Default structures cannot be renamed or refiltered, so both editors become read-only
        /// when this is false.
        /// </summary>
        private bool EnableStructureProperties
        {
            set
            {
                Invoke(
                new MethodInvoker(
                    delegate
                    {
                        pointStructureNameTE.Properties.ReadOnly = !value;
                        ((IReadOnlyControl)FilterControl).ReadOnly = !value;
                    }
                ));
            }
        }

        /// <summary>
        /// Returns the list's live item collection, so its order is exactly what Up/Down produced.
        /// </summary>
        public IList PointStructures
        {
            get
            {
                return pointStructuresList.Items;
            }
        }

        public Control FilterControl
        {
            get
            {
                return filterControl;
            }
        }

        public CompPointsEarnStructureBean SelectedStructure
        {
            get
            {
                return (CompPointsEarnStructureBean)pointStructuresList.SelectedItem;
            }
            set
            {
                Invoke(
                    new
                    MethodInvoker(
                    delegate
                    {
                        pointStructuresList.BeginUpdate();
                        // The setter's work is bracketed by BeginUpdate/EndUpdate on the list.
                        pointStructuresList.SelectedItem = value;
                        pointStructuresList.EndUpdate();
                    }
                    ));
            }
        }

        public CompPointsEarnStructureBean OldSelectedStructure
        {
            get
            {
                return oldSelectedStructure;
            }
            set
            {
                Invoke(
                    new
                    MethodInvoker(
                    delegate
                    {
                        oldSelectedStructure = value;
                    }
                    ));
            }
        }

        private bool EnableDeleteButton
        {
            set
            {
                Invoke(
                new MethodInvoker(
                    delegate
                    {
                        delButton.Enabled = value;
                    }
                ));
            }
        }

        public RangesBaseControl RangesControl
        {
            get
            {
                return rangesControl;
            }
        }

        /// <summary>
        /// Takes the neighbour at newPosition out and reinserts it at currentPosition, which swaps
        /// the two. With [A,B,C] and C at 2 moving up, B is removed from 1 and inserted at 2,
        /// giving [A,C,B].
        /// </summary>
        private void MovePointStructureInList(int currentPosition, int newPosition)
        {

            pointStructuresList.BeginUpdate();

            object CompPointsStructure = pointStructuresList.Items[newPosition];
            pointStructuresList.Items.RemoveAt(newPosition);
            pointStructuresList.Items.Insert(currentPosition, CompPointsStructure);

            pointStructuresList.EndUpdate();
        }

        private void PointStructureForm_Load(object sender, EventArgs e)
        {
            // Fixes the designer size as the smallest allowed, so the window can grow but never
            // shrink below its initial layout.
            MinimumSize = new System.Drawing.Size(Width, Height);
        }

        /// <summary>
        /// Only reachable when the selected index is above 0, because CheckUpDownButtonEnable
        /// disables Up otherwise.
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            int currentPosition = pointStructuresList.SelectedIndex;

            MovePointStructureInList(currentPosition, currentPosition - 1);

            CheckUpDownButtonEnable();
        }

        /// <summary>
        /// Down is enabled only when the selection is not the last item, so currentPosition + 1
        /// stays in range.
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            int currentPosition = pointStructuresList.SelectedIndex;

            MovePointStructureInList(currentPosition, currentPosition + 1);

            CheckUpDownButtonEnable();
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            if (OnNewStructure != null)
            {
                OnNewStructure();
            }
        }

        private void delButton_Click(object sender, EventArgs e)
        {
            // Up/Down are rechecked afterwards because the count and the selected index have both
            // changed.
            DeleteSelectedPointStructure();
            CheckUpDownButtonEnable();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pointStructureNameTE_EditValueChanged(object sender, EventArgs e)
        {
            // Bracketing the edit with BeginUpdate/EndUpdate makes the list redraw with the new
            // name while the user types.
            pointStructuresList.BeginUpdate();
            if (SelectedStructure != null)
            {
                SelectedStructure.Name = PointStructureName;
            }
            pointStructuresList.EndUpdate();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (OnSave == null)
            {
                return;
            }

            // Controls are disabled before the handler runs so nothing can be edited while the
            // save is in progress.
            EnabledAll = false;
            OnSave();

        }

        /// <summary>
        /// Without a handler nothing happens here, not even the enable checks, so subscribe before
        /// filling the list.
        /// </summary>
        private void pointStructuresList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (OnStructureChanged == null)
            {
                return;
            }

            if (SelectedStructure == null)
            {
                return;
            }

            CheckEnabledControls();
            OnStructureChanged();
        }

        private void CheckEnabledControls()
        {
            // Both the delete button and the editors follow the IsDefault flag of the current
            // selection.
            EnableDeleteButton = !SelectedStructure.IsDefault;
            EnableStructureProperties = !SelectedStructure.IsDefault;
        }

        private void CheckUpDownButtonEnable()
        {
            upButton.Enabled = pointStructuresList.SelectedIndex > 0;
            // Down needs at least two items and a selection before the last. With 3 items and
            // index 2, Up is on and Down is off; with index 0, Up is off and Down is on.
            downButton.Enabled = pointStructuresList.Items.Count > 1 && pointStructuresList.SelectedIndex < (pointStructuresList.Items.Count - 1);
        }

        /// <summary>
        /// Lets a worker thread close the form once a save finishes, since Close must run on the UI
        /// thread.
        /// </summary>
        public void CloseAsync()
        {
            Invoke(new
                MethodInvoker(
                delegate
                {
                    Close();
                }
                ));
        }

        /// <summary>
        /// Runs alongside SelectedValueChanged, but Up/Down are rechecked even when no
        /// OnStructureChanged handler is set.
        /// </summary>
        private void pointStructuresList_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckUpDownButtonEnable();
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
        /// The list group docks left, the point-structure group docks to the bottom, and the name
        /// box with its filter group fills the remaining space. Two splitters let the user resize
        /// these areas.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new SimpleButton();
            this.saveButton = new SimpleButton();
            this.structuresListGroup = new GroupControl();
            this.upButton = new SimpleButton();
            this.pointStructuresList = new ListBoxControl();
            this.downButton = new SimpleButton();
            this.delButton = new SimpleButton();
            this.newButton = new SimpleButton();
            this.filterGroup = new GroupControl();
            this.pointStructureGroup = new GroupControl();
            this.mainPanelControl = new PanelControl();
            this.panelControl1 = new PanelControl();
            this.nameLabel = new LabelControl();
            this.pointStructureNameTE = new TextEdit();
            this.filterSplitterControl = new SplitterControl();
            this.mainSplitterControl = new SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.structuresListGroup)).BeginInit();
            this.structuresListGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointStructuresList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointStructureGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
            this.mainPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointStructureNameTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(771, 488);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Location = new System.Drawing.Point(690, 488);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // structuresListGroup
            // 
            this.structuresListGroup.Controls.Add(this.upButton);
            this.structuresListGroup.Controls.Add(this.pointStructuresList);
            this.structuresListGroup.Controls.Add(this.downButton);
            this.structuresListGroup.Controls.Add(this.delButton);
            this.structuresListGroup.Controls.Add(this.newButton);
            this.structuresListGroup.Dock = DockStyle.Left;
            this.structuresListGroup.Location = new System.Drawing.Point(2, 2);
            this.structuresListGroup.Name = "structuresListGroup";
            this.structuresListGroup.Size = new System.Drawing.Size(186, 470);
            this.structuresListGroup.TabIndex = 0;
            this.structuresListGroup.Text = "Point Structure List";
            // 
            // upButton
            // 
            this.upButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.upButton.Location = new System.Drawing.Point(10, 413);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(79, 22);
            this.upButton.TabIndex = 1;
            this.upButton.Text = "Up";
            this.upButton.Click += new EventHandler(this.upButton_Click);
            // 
            // pointStructuresList
            // 
            this.pointStructuresList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pointStructuresList.Location = new System.Drawing.Point(0, 23);
            this.pointStructuresList.Name = "pointStructuresList";
            this.pointStructuresList.Size = new System.Drawing.Size(186, 384);
            this.pointStructuresList.TabIndex = 0;
            this.pointStructuresList.SelectedValueChanged += new EventHandler(this.pointStructuresList_SelectedValueChanged);
            this.pointStructuresList.SelectedIndexChanged += new EventHandler(this.pointStructuresList_SelectedIndexChanged);
            // 
            // downButton
            // 
            this.downButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.downButton.Location = new System.Drawing.Point(95, 413);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(79, 22);
            this.downButton.TabIndex = 2;
            this.downButton.Text = "Down";
            this.downButton.Click += new EventHandler(this.downButton_Click);
            // 
            // delButton
            // 
            this.delButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.delButton.Location = new System.Drawing.Point(95, 441);
            this.delButton.Name = "delButton";
            this.delButton.Size = new System.Drawing.Size(79, 22);
            this.delButton.TabIndex = 4;
            this.delButton.Text = "Delete";
            this.delButton.Click += new EventHandler(this.delButton_Click);
            // 
            // newButton
            // 
            this.newButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.newButton.Location = new System.Drawing.Point(10, 441);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(79, 22);
            this.newButton.TabIndex = 3;
            this.newButton.Text = "New";
            this.newButton.Click += new EventHandler(this.newButton_Click);
            // 
            // filterGroup
            // 
            this.filterGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.filterGroup.Location = new System.Drawing.Point(0, 49);
            this.filterGroup.Name = "filterGroup";
            this.filterGroup.Size = new System.Drawing.Size(665, 213);
            this.filterGroup.TabIndex = 0;
            this.filterGroup.Text = "Filter List";
            // 
            // pointStructureGroup
            // 
            this.pointStructureGroup.Dock = DockStyle.Bottom;
            this.pointStructureGroup.Location = new System.Drawing.Point(194, 270);
            this.pointStructureGroup.Name = "pointStructureGroup";
            this.pointStructureGroup.Size = new System.Drawing.Size(665, 202);
            this.pointStructureGroup.TabIndex = 0;
            this.pointStructureGroup.Text = "Point Structure";
            // 
            // mainPanelControl
            // 
            this.mainPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanelControl.Controls.Add(this.panelControl1);
            this.mainPanelControl.Controls.Add(this.filterSplitterControl);
            this.mainPanelControl.Controls.Add(this.pointStructureGroup);
            this.mainPanelControl.Controls.Add(this.mainSplitterControl);
            this.mainPanelControl.Controls.Add(this.structuresListGroup);
            this.mainPanelControl.Location = new System.Drawing.Point(0, 0);
            this.mainPanelControl.Name = "mainPanelControl";
            this.mainPanelControl.Size = new System.Drawing.Size(861, 474);
            this.mainPanelControl.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.nameLabel);
            this.panelControl1.Controls.Add(this.filterGroup);
            this.panelControl1.Controls.Add(this.pointStructureNameTE);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(194, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(665, 262);
            this.panelControl1.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(8, 17);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(106, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Point Structure Name:";
            // 
            // pointStructureNameTE
            // 
            this.pointStructureNameTE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pointStructureNameTE.Location = new System.Drawing.Point(120, 14);
            this.pointStructureNameTE.Name = "pointStructureNameTE";
            this.pointStructureNameTE.Size = new System.Drawing.Size(530, 20);
            this.pointStructureNameTE.TabIndex = 1;
            this.pointStructureNameTE.EditValueChanged += new EventHandler(this.pointStructureNameTE_EditValueChanged);
            // 
            // filterSplitterControl
            // 
            this.filterSplitterControl.Dock = DockStyle.Bottom;
            this.filterSplitterControl.Location = new System.Drawing.Point(194, 264);
            this.filterSplitterControl.Name = "filterSplitterControl";
            this.filterSplitterControl.Size = new System.Drawing.Size(665, 6);
            this.filterSplitterControl.TabIndex = 4;
            this.filterSplitterControl.TabStop = false;
            // 
            // mainSplitterControl
            // 
            this.mainSplitterControl.Location = new System.Drawing.Point(188, 2);
            this.mainSplitterControl.Name = "mainSplitterControl";
            this.mainSplitterControl.Size = new System.Drawing.Size(6, 470);
            this.mainSplitterControl.TabIndex = 1;
            this.mainSplitterControl.TabStop = false;
            // 
            // PointStructureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 519);
            this.Controls.Add(this.mainPanelControl);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "PointStructureForm";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "PointStructureForm";
            this.Load += new EventHandler(this.PointStructureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.structuresListGroup)).EndInit();
            this.structuresListGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointStructuresList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointStructureGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
            this.mainPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointStructureNameTE.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
