using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Lets the user pick one item of a list; the chosen item goes to Save and the window closes.
    /// </summary>
    public class SelectForm : BaseForm
    {
        private ListBoxControl itemsListBoxControl;
        private SimpleButton okSimpleButton;
        private SimpleButton cancelSimpleButton;

        public SelectForm()
        {
            InitializeComponent();
        }

        public event Action<object> Save;

        public void AddItems(ICollection items)
        {
            foreach (var item in items)
            {
                itemsListBoxControl.Items.Add(item);
            }
            if (itemsListBoxControl.Items.Count > 0)
            {
                itemsListBoxControl.SelectedIndex = 0;
            }
        }

        private void SelectItem()
        {
            if (itemsListBoxControl.SelectedItem == null)
            {
                return;
            }
            Save?.Invoke(itemsListBoxControl.SelectedItem);
            Close();
        }

        private void InitializeComponent()
        {
            itemsListBoxControl = new ListBoxControl();
            okSimpleButton = new SimpleButton();
            cancelSimpleButton = new SimpleButton();
            SuspendLayout();
            itemsListBoxControl.Location = new Point(12, 12);
            itemsListBoxControl.Size = new Size(268, 200);
            itemsListBoxControl.DoubleClick += (sender, e) => SelectItem();
            okSimpleButton.Location = new Point(124, 224);
            okSimpleButton.Size = new Size(75, 23);
            okSimpleButton.Text = "OK";
            okSimpleButton.Click += (sender, e) => SelectItem();
            cancelSimpleButton.Location = new Point(205, 224);
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.Text = "Cancel";
            cancelSimpleButton.Click += (sender, e) => Close();
            AcceptButton = okSimpleButton;
            CancelButton = cancelSimpleButton;
            ClientSize = new Size(292, 259);
            Controls.Add(itemsListBoxControl);
            Controls.Add(okSimpleButton);
            Controls.Add(cancelSimpleButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }
    }
}
