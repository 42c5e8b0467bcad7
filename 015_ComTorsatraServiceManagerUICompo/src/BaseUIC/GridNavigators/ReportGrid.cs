/*
 * Wraps a DevExpress grid control whose behaviour comes from a BaseReportColumnView supplied by a
 * subclass; data, selection and layout calls are forwarded to that view. Layout changes of the
 * view are raised again as ViewLayout only while enableSavingPreferences is true, and Init and
 * UpdateData clear that flag while they bind data, so their own layout changes are not reported.
 * GetStoreLayout and RestoreLayout move the view layout through a stream, and both mark the
 * preferences as loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public class ReportGrid : BaseReportControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl;
        
        protected bool enableSavingPreferences;
        private GridNavigatorViewOption gridViewOption;

        private IContainer components;
        private ToolTipController toolTipController;

        public event EventHandler<EventArgs> ViewLayout;

        /// <summary>
        /// Builds the grid control and tooltip setup shared by all instances; only the protected
        /// constructor calls it, and that constructor also binds the view.
        /// </summary>
        private ReportGrid()
        {
            this.InitializeComponent();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.Controls.Add(this.gridControl);
            this.gridControl.Dock = DockStyle.Fill;

            this.gridControl.ToolTipController = this.toolTipController;

            DevExpressControlHelper.SetMouseDownEvent(this);
            DevExpressControlHelper.ConfigureDefaultToolTip(this.toolTipController);
        }

        protected ReportGrid(GridNavigatorViewOption gridViewOption, BaseReportColumnView view) : this()
        {
            this.View = view;
            this.gridViewOption = gridViewOption;
            
            // Binds the supplied view to this grid and routes its Layout event through
            // View_Layout.
            view.GridControl = this.gridControl;
            view.Layout += View_Layout;
        }

        protected BaseReportColumnView View { get; private set; }
        
        public void SetReportData(ReportData reportData)
        {
            this.View.SetReportData(reportData);
        }

        public void SetFilterControlEditorAdapter(IFilterControlEditorAdapter filterControlEditorAdapter)
        {
            this.View.SetFilterControlEditorAdapter(filterControlEditorAdapter);
        }

        public int[] GetSelectedRows()
        {
            return this.View.GetSelectedRows();
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return this.View.GetDataRow(rowHandle);
        }

        public int RowCount
        {
            get { return this.View.RowCount; }
        }

        public IReadOnlyList<int> SelectedRows
        {
            get { return this.View.SelectedRows; }
            set { this.View.SelectedRows = value; }
        }

        public override void SetMenu(BarManager barManager, PopupMenu popupMenu)
        {
            this.gridControl.MenuManager = barManager;

            this.View.SetMenu(popupMenu);
        }

        public void Print()
        {
            PrintPreviewInWpf(this.gridControl);
        }

        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != this.gridControl)
            {
                return;
            }
            // Tooltips are supplied only when the mouse is over this grid and a column view lies
            // under the pointer; a null result from the view leaves the default tooltip info.
            if (this.gridControl.GetViewAt(e.ControlMousePosition) as ColumnView == null)
            {
                return;
            }

            ToolTipControlInfo info = this.View.GetToolTipControlInfo(e.ControlMousePosition);
            if (info != null)
            {
                e.Info = info;
            }
        }

        public IStoreLayout GetStoreLayout()
        {
            GridStoreLayout layout = new GridStoreLayout(this.gridViewOption);
                this.View.SaveLayoutToStream(layout.ViewStream);
            // Rewinding the stream lets the caller read the saved layout from its start.
            layout.ViewStream.Position = 0;
            this.PreferencesLoaded = true;
            return layout;
        }

        public void RestoreLayout(IStoreLayout storeLayout)
        {
            // Only a GridStoreLayout is accepted; any other IStoreLayout type makes the cast
            // throw. The stream is rewound first, since it may have been read or written up to its
            // end.
            GridStoreLayout gridLayout = (GridStoreLayout)storeLayout;
            gridLayout.ViewStream.Position = 0;
            this.View.RestoreLayoutFromStream(gridLayout.ViewStream);
            // Column options are applied again after the restored layout and view option are in
            // place.
            this.gridViewOption = gridLayout.ViewOption;
            this.View.SetDataColumnsOptions();
            this.PreferencesLoaded = true;
        }

        private void View_Layout(object sender, EventArgs args)
        {
            // While Init or UpdateData run, the flag is false and layout events are dropped.
            if (this.enableSavingPreferences)
            {
                this.ViewLayout?.Invoke(sender, EventArgs.Empty);
            }
        }

        public void Init(DataTable dataTable)
        {
            this.enableSavingPreferences = false;
            this.View.Init();
            this.gridControl.DataSource = dataTable;
            this.SetDataColumnOptions();
            this.enableSavingPreferences = true;
        }

        public void UpdateData(DataTable dataTable)
        {
            this.enableSavingPreferences = false;
            this.gridControl.DataSource = dataTable;
            this.gridControl.RefreshDataSource();
            this.SetDataColumnOptions();
            this.enableSavingPreferences = true;
        }

        /// <summary>
        /// Subclasses can override this to extend the column setup that Init and UpdateData apply
        /// after each data binding.
        /// </summary>
        protected virtual void SetDataColumnOptions()
        {
            this.View.SetDataColumnsOptions();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only on explicit disposal; the view and grid are disposed
                // on both paths.
                this.components?.Dispose();
            }
            this.View.Dispose();
            this.gridControl.Dispose();
            base.Dispose(disposing);
        }

        protected bool PreferencesLoaded { get; private set; }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTipController = new ToolTipController(this.components);
            this.SuspendLayout();
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // ReportGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ReportGrid";
            this.ResumeLayout(false);
        }
    }
}
