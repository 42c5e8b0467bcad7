/*
 * Builds the controls of a drop-down panel once: a top label, a grid filling the middle, and a
 * bottom panel with a label and an Add button. Clicking Add raises OnAdd. The owner takes
 * PopupControl and GridView and sets the texts and the button's visibility through write-only
 * properties.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    /// <summary>
    /// Drop-down of a find field that lists the found objects: a header line, the grid, and a
    /// footer line with the Add button.
    /// </summary>
    internal class FindObjectResultContent
    {
        /// <summary>
        /// Vertical auto-size lets a long header wrap and grow in height.
        /// </summary>
        private readonly LabelControl headerLabelControl = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
        private readonly LabelControl footerLabelControl = new LabelControl { Dock = DockStyle.Fill };
        private readonly SimpleButton addButton = new SimpleButton { Text = "Add", Dock = DockStyle.Right };

        public FindObjectResultContent()
        {
            var gridControl = new GridControl { Dock = DockStyle.Fill };
            GridView = new GridView();
            gridControl.MainView = GridView;
            GridView.OptionsView.ShowGroupPanel = false;

            var footerPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 26 };
            footerPanel.Controls.Add(footerLabelControl);
            // The button is added after the label and so is docked first; the label then fills
            // whatever width the right-docked button leaves.
            footerPanel.Controls.Add(addButton);
            addButton.Click += (sender, e) => OnAdd?.Invoke();

            PopupControl = new PopupContainerControl { Size = new System.Drawing.Size(350, 250) };
            // The grid is added before the top label and the bottom panel, so it is laid out last
            // and fills the space between them.
            PopupControl.Controls.Add(gridControl);
            PopupControl.Controls.Add(headerLabelControl);
            PopupControl.Controls.Add(footerPanel);
        }

        public PopupContainerControl PopupControl { get; }

        public GridView GridView { get; }

        public event Action OnAdd;

        public bool AddButtonVisible { set => addButton.Visible = value; }

        public string HeaderText { set => headerLabelControl.Text = value; }

        public string FooterText { set => footerLabelControl.Text = value; }
    }
}
