/*
 * A grid of exchange rates that CPExchangeRatesPresenter drives through IToolBarGrid. The
 * presenter passes its rows to AddRows, and it reads focus, selection and row count back through
 * the interface members. Insert, Delete and focus changes are forwarded to the presenter. The
 * columns bind to BLCompPointsExchangeRateItem properties by name, and the money column is
 * formatted with the provider passed in. MultiSelect is turned on, so Delete can act on several
 * selected rows.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates
{
    /// <summary>
    /// Grid of the rates of one set, comp points against money, with a tool bar to insert and
    /// delete rates; the presenter owns the rows.
    /// </summary>
    internal class CPExchangeRatesControl : XtraUserControl, IToolBarGrid
    {
        /// <summary>
        /// Null until SetPresenter runs; a tool bar click or focus change before then throws
        /// NullReferenceException.
        /// </summary>
        private CPExchangeRatesPresenter presenter;
        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        private Bar bar;
        private BarDockControl barDockControlTop;
        private BarButtonItem insertBarButtonItem;
        private BarButtonItem removeBarButtonItem;
        private GridControl ratesGridControl;
        private GridView ratesGridView;
        private GridColumn compPointsGridColumn;
        private GridColumn moneyGridColumn;

        public CPExchangeRatesControl()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // nameof keeps each column's binding in step if the rate item's properties are
            // renamed.
            compPointsGridColumn.FieldName = nameof(BLCompPointsExchangeRateItem.CompPointsValue);
            moneyGridColumn.FieldName = nameof(BLCompPointsExchangeRateItem.MoneyValue);
        }

        /// <summary>
        /// Must be called before the tool bar is used, since the click handlers call the presenter.
        /// </summary>
        public void SetPresenter(CPExchangeRatesPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void SetFormatProvider(IFormatProvider formatProvider)
        {
            // The Format provider applies to the money values only when the format type is
            // Numeric.
            moneyGridColumn.DisplayFormat.FormatType = FormatType.Numeric;
            moneyGridColumn.DisplayFormat.Format = formatProvider;
        }

        private void insertBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.InsertRow();
        }

        private void removeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.RemoveRows();
        }

        private void ratesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles mark no data row, so the presenter is told only about focus on a
            // real rate.
            if (e.FocusedRowHandle < 0)
            {
                return;
            }
            presenter.FocusRow();
        }

        void IToolBarGrid.EnableRemoveRows(bool enable)
        {
            removeBarButtonItem.Enabled = enable;
        }

        void IToolBarGrid.AddRows(object rows)
        {
            ratesGridControl.DataSource = rows;
            // Calling RefreshDataSource makes the grid show the rows again even when the same list
            // instance is passed a second time.
            ratesGridControl.RefreshDataSource();
        }

        object IToolBarGrid.GetRow(int rowHandle)
        {
            return ratesGridView.GetRow(rowHandle);
        }

        int[] IToolBarGrid.GetSelectedRows()
        {
            return ratesGridView.GetSelectedRows();
        }

        int IToolBarGrid.FocusedRowHandle
        {
            get { return ratesGridView.FocusedRowHandle; }
            set { ratesGridView.FocusedRowHandle = value; }
        }

        int IToolBarGrid.RowCount => ratesGridView.RowCount;

        void IToolBarGrid.SelectRows(int startRowHandle, int endRowHandle)
        {
            ratesGridView.SelectRows(startRowHandle, endRowHandle);
        }

        void IToolBarGrid.ClearSelection()
        {
            ratesGridView.ClearSelection();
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
            components = new System.ComponentModel.Container();
            barManager = new BarManager(components);
            bar = new Bar();
            insertBarButtonItem = new BarButtonItem();
            removeBarButtonItem = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            ratesGridControl = new GridControl();
            ratesGridView = new GridView();
            compPointsGridColumn = new GridColumn();
            moneyGridColumn = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ratesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ratesGridView).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new Bar[] { bar });
            barManager.DockControls.Add(barDockControlTop);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { insertBarButtonItem, removeBarButtonItem });
            barManager.MaxItemId = 2;
            // 
            // bar
            // 
            bar.BarName = "Tools";
            bar.DockStyle = BarDockStyle.Top;
            bar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(insertBarButtonItem),
                new LinkPersistInfo(removeBarButtonItem)
            });
            bar.OptionsBar.AllowQuickCustomization = false;
            bar.OptionsBar.DisableClose = true;
            bar.OptionsBar.DisableCustomization = true;
            bar.OptionsBar.DrawDragBorder = false;
            bar.OptionsBar.UseWholeRow = true;
            bar.Text = "Tools";
            // 
            // insertBarButtonItem
            // 
            insertBarButtonItem.Caption = "Insert";
            insertBarButtonItem.Id = 0;
            insertBarButtonItem.Name = "insertBarButtonItem";
            insertBarButtonItem.ItemClick += insertBarButtonItem_ItemClick;
            // 
            // removeBarButtonItem
            // 
            removeBarButtonItem.Caption = "Delete";
            removeBarButtonItem.Id = 1;
            removeBarButtonItem.Name = "removeBarButtonItem";
            removeBarButtonItem.ItemClick += removeBarButtonItem_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            // 
            // ratesGridControl
            // 
            ratesGridControl.Dock = DockStyle.Fill;
            ratesGridControl.MainView = ratesGridView;
            ratesGridControl.Name = "ratesGridControl";
            ratesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ratesGridView });
            // 
            // ratesGridView
            // 
            ratesGridView.Columns.AddRange(new GridColumn[] { compPointsGridColumn, moneyGridColumn });
            ratesGridView.GridControl = ratesGridControl;
            ratesGridView.Name = "ratesGridView";
            ratesGridView.OptionsSelection.MultiSelect = true;
            ratesGridView.OptionsView.ShowGroupPanel = false;
            ratesGridView.FocusedRowChanged += ratesGridView_FocusedRowChanged;
            // 
            // compPointsGridColumn
            // 
            compPointsGridColumn.Caption = "Comp points";
            compPointsGridColumn.Name = "compPointsGridColumn";
            compPointsGridColumn.Visible = true;
            compPointsGridColumn.VisibleIndex = 0;
            // 
            // moneyGridColumn
            // 
            moneyGridColumn.Caption = "Money";
            moneyGridColumn.Name = "moneyGridColumn";
            moneyGridColumn.Visible = true;
            moneyGridColumn.VisibleIndex = 1;
            // 
            // CPExchangeRatesControl
            // 
            Controls.Add(ratesGridControl);
            Controls.Add(barDockControlTop);
            Name = "CPExchangeRatesControl";
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)ratesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)ratesGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
