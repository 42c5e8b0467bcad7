/*
 * Read-only grid dialog that turns semicolon-separated text into a DataTable of string columns and
 * shows it under the given caption. GetDataTable takes column names from the first line and fills
 * one row per later line through CopyRowData. The grid view disables editing, sorting, filtering,
 * grouping and column menus, and the Close button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.HandsHistory
{
    [CLSCompliant(false)]
    public class CSVTableViewForm : BaseForm
    {
        private IContainer components;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton closeButton;

        public CSVTableViewForm(string caption, string csvfile)
        {
            InitializeComponent();
            this.Text = caption;
            gridControl1.DataSource = GetDataTable(csvfile);
        }

        private static DataTable GetDataTable(string csvfile)
        {
            DataTable dt = new DataTable();
            using (StringReader csv = new StringReader(csvfile))
            {
                string line;
                // Empty header names, such as the one after a trailing semicolon, get no column.
                string[] headers = csv.ReadLine().Split(';');
                foreach (string header in headers)
                {
                    if (header != "")
                    {
                        var dc = new DataColumn(header, typeof (string));
                        dt.Columns.Add(dc);

                    }
                }
                while ((line = csv.ReadLine()) != null)
                {
                    // The headers array is reused to hold each data line's fields.
                    headers = line.Split(';');
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(CopyRowData(headers, dr));
                }
            }
            // Marks every added row as unchanged before the table is bound to the grid.
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Copies fields by position. For the header "A;B;" and the line "1;2;" there are two
        /// columns but three fields, so writing index 2 throws IndexOutOfRangeException. The
        /// exception is swallowed and the row keeps A=1 and B=2. Lines with fewer fields leave the
        /// remaining cells DBNull.
        /// </summary>
        private static DataRow CopyRowData(string[] source, DataRow target)
        {
            try
            {
                for (int i=0; i<source.Length; i++)
                {
                    target[i] = source[i];
                }
            }
            catch (IndexOutOfRangeException)
            {
                return target;
            }
            return target;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            closeButton = new SimpleButton();
            ((ISupportInitialize) gridControl1).BeginInit();
            ((ISupportInitialize) gridView1).BeginInit();
            SuspendLayout();
            // 
            // gridControl1
            // 
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.Location = new Point(12, 12);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(602, 312);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsFilter.AllowFilterEditor = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableFooterMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            // 
            // closeButton
            // 
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.Location = new Point(538, 330);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(75, 23);
            closeButton.TabIndex = 1;
            closeButton.Text = "Close";
            closeButton.Click += closeButton_Click;
            // 
            // CSVTableViewForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(626, 365);
            Controls.Add(closeButton);
            Controls.Add(gridControl1);
            Name = "CSVTableViewForm";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Show;
            Text = "CSVTableViewForm";
            ((ISupportInitialize) gridControl1).EndInit();
            ((ISupportInitialize) gridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
