/*
 * Generic dialog that keeps a list box of BaseRange<T> items in step with a range list held by the
 * caller. Each button reads the text box as a T in the current culture and passes it to the
 * caller's callback with the selected index. It then mirrors the result in the list box and calls
 * RefreshItems so every item's text is rebuilt. Selecting an item copies its To value into the
 * text box. OK and Cancel only close the form with their dialog results.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Dialog that edits a list of ranges through the callbacks the caller gives: each button passes the
    /// selected position and the entered end value, and the list shows the ranges as the callbacks leave them.
    /// </summary>
    public class EditRangesForm<T> : BaseForm where T : struct
    {
        private ListBoxControl rangesListBoxControl;
        private TextEdit valueTextEdit;
        private SimpleButton addSimpleButton;
        private SimpleButton insertSimpleButton;
        private SimpleButton updateSimpleButton;
        private SimpleButton deleteSimpleButton;
        private SimpleButton okSimpleButton;
        private SimpleButton cancelSimpleButton;

        public EditRangesForm()
        {
            InitializeComponent();
        }

        public Func<T, BaseRange<T>> AddRange { get; set; }

        public Func<int, T, BaseRange<T>> InsertRange { get; set; }

        public Action<int, T> UpadateRange { get; set; }

        public Action<int> DeleteRange { get; set; }

        public ValidityData RangeEditFormat
        {
            set { valueTextEdit.SetTextEditMask(value); }
        }

        public bool EnableAddRange
        {
            get { return addSimpleButton.Enabled; }
            set { addSimpleButton.Enabled = value; }
        }

        public BaseRange<T> SelectedRange => rangesListBoxControl.SelectedItem as BaseRange<T>;

        public void AddItems(ICollection items)
        {
            foreach (var item in items)
            {
                rangesListBoxControl.Items.Add(item);
            }
        }

        private int SelectedIndex => rangesListBoxControl.SelectedIndex;

        /// <summary>
        /// Convert.ChangeType parses with the current culture, so "1,5" becomes 1.5 for a decimal T
        /// under a comma-separator culture; text that does not parse throws out of the button
        /// handler.
        /// </summary>
        private T Value => (T)Convert.ChangeType(valueTextEdit.Text, typeof(T), CultureInfo.CurrentCulture);

        /// <summary>
        /// The callbacks may change the neighbours of the edited range too, so every item is shown again.
        /// </summary>
        private void RefreshItems()
        {
            // Clearing and re-adding the same objects makes the list box redraw each item's text.
            // The old index is then clamped to the new last item, and an empty list gives -1,
            // which leaves nothing selected.
            int index = SelectedIndex;
            var items = new object[rangesListBoxControl.Items.Count];
            rangesListBoxControl.Items.CopyTo(items, 0);
            rangesListBoxControl.Items.Clear();
            rangesListBoxControl.Items.AddRange(items);
            rangesListBoxControl.SelectedIndex = Math.Min(index, items.Length - 1);
        }

        private void rangesListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedRange != null)
            {
                valueTextEdit.Text = Convert.ToString(SelectedRange.To, CultureInfo.CurrentCulture);
            }
        }

        private void addSimpleButton_Click(object sender, EventArgs e)
        {
            // If there is no AddRange callback, or it returns null, nothing is added, but the list
            // is still refreshed.
            BaseRange<T> range = AddRange?.Invoke(Value);
            if (range != null)
            {
                rangesListBoxControl.Items.Add(range);
            }
            RefreshItems();
        }

        private void insertSimpleButton_Click(object sender, EventArgs e)
        {
            // Insert needs both a selection and a callback; the new range is placed at the
            // selected index, ahead of the selected item.
            if (SelectedIndex < 0 || InsertRange == null)
            {
                return;
            }
            BaseRange<T> range = InsertRange(SelectedIndex, Value);
            if (range != null)
            {
                rangesListBoxControl.Items.Insert(SelectedIndex, range);
            }
            RefreshItems();
        }

        private void updateSimpleButton_Click(object sender, EventArgs e)
        {
            if (SelectedIndex < 0)
            {
                return;
            }
            // Update keeps the same list item, so the callback must change that range object for
            // the refresh to show new bounds.
            UpadateRange?.Invoke(SelectedIndex, Value);
            RefreshItems();
        }

        private void deleteSimpleButton_Click(object sender, EventArgs e)
        {
            if (SelectedIndex < 0)
            {
                return;
            }
            // The callback runs before the item is removed, so its index still matches the list
            // box.
            DeleteRange?.Invoke(SelectedIndex);
            rangesListBoxControl.Items.RemoveAt(SelectedIndex);
            RefreshItems();
        }

        private void InitializeComponent()
        {
            rangesListBoxControl = new ListBoxControl();
            valueTextEdit = new TextEdit();
            addSimpleButton = new SimpleButton();
            insertSimpleButton = new SimpleButton();
            updateSimpleButton = new SimpleButton();
            deleteSimpleButton = new SimpleButton();
            okSimpleButton = new SimpleButton();
            cancelSimpleButton = new SimpleButton();
            SuspendLayout();
            rangesListBoxControl.Location = new Point(12, 12);
            rangesListBoxControl.Size = new Size(180, 200);
            rangesListBoxControl.SelectedIndexChanged += rangesListBoxControl_SelectedIndexChanged;
            valueTextEdit.Location = new Point(204, 12);
            valueTextEdit.Size = new Size(100, 20);
            addSimpleButton.Location = new Point(204, 44);
            addSimpleButton.Size = new Size(100, 23);
            addSimpleButton.Text = "Add";
            addSimpleButton.Click += addSimpleButton_Click;
            insertSimpleButton.Location = new Point(204, 73);
            insertSimpleButton.Size = new Size(100, 23);
            insertSimpleButton.Text = "Insert";
            insertSimpleButton.Click += insertSimpleButton_Click;
            updateSimpleButton.Location = new Point(204, 102);
            updateSimpleButton.Size = new Size(100, 23);
            updateSimpleButton.Text = "Update";
            updateSimpleButton.Click += updateSimpleButton_Click;
            deleteSimpleButton.Location = new Point(204, 131);
            deleteSimpleButton.Size = new Size(100, 23);
            deleteSimpleButton.Text = "Delete";
            deleteSimpleButton.Click += deleteSimpleButton_Click;
            okSimpleButton.DialogResult = DialogResult.OK;
            okSimpleButton.Location = new Point(148, 224);
            okSimpleButton.Size = new Size(75, 23);
            okSimpleButton.Text = "OK";
            cancelSimpleButton.DialogResult = DialogResult.Cancel;
            cancelSimpleButton.Location = new Point(229, 224);
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.Text = "Cancel";
            CancelButton = cancelSimpleButton;
            ClientSize = new Size(316, 259);
            Controls.Add(rangesListBoxControl);
            Controls.Add(valueTextEdit);
            Controls.Add(addSimpleButton);
            Controls.Add(insertSimpleButton);
            Controls.Add(updateSimpleButton);
            Controls.Add(deleteSimpleButton);
            Controls.Add(okSimpleButton);
            Controls.Add(cancelSimpleButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }
    }
}
