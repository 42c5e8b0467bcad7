/*
 * Shows a Rummy hand history in a dialog with three DevExpress grids: a paged list of hands on the
 * left, a per-player money summary with custom footer totals, and a banded grid of per-round
 * detail. The form loads nothing itself. It installs two callbacks on the bean and calls
 * bean.LoadHands or bean.SelectHand, and the bean answers through OnHandsLoad and
 * OnLoadDetailedHandsHistory, which run their work on the UI thread with Invoke. Moving focus in
 * the hand list writes SelectedHandId and requests that hand's details. Controls stay disabled
 * from the request until the details callback re-enables them. Paging clears the selection and
 * detaches the focus handler, and Init attaches it again once the new list arrives.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    /// <summary>
    /// Represents the Detailed Hand History form for Rummy.
    /// </summary>
    internal class DetailedHandHistoryForRummyForm : BaseForm
    {
        /// <summary>
        /// Set by UpdateHandDetailedInfo and read each time a detail view is expanded, to hide that
        /// column inside the detail view.
        /// </summary>
        private string hideColumnFieldName;
        /// <summary>
        /// Shared with the caller: the form writes SelectedHandId and PageNumber into it and
        /// installs its own callbacks, which Dispose removes only while they still point at this
        /// form.
        /// </summary>
        private readonly RummyHandHistoryBean bean;

        private System.ComponentModel.IContainer components = null;
        private SplitContainerControl mainSplitContainer;
        private SplitContainerControl splitContainer;
        private SimpleButton closeBtn;
        private GroupControl handListGroup;
        private GroupControl handSummaryGroup;
        private GroupControl handDetailedInfoGroup;
        private GridControl handDetailedInfoGrid;
        private GridControl handNamesGrid;
        private GridView handNamesGridView;
        private SimpleButton nextBtn;
        private SimpleButton prevBtn;
        private SimpleButton nextPageBtn;
        private SimpleButton prevPageBtn;
        private GridControl handSummaryGrid;
        private GridView handSummaryGridView;
        private BandedGridView bandedGridView;
        private GridBand gridBand;
        private PanelControl buttonsPanelControl;
        private GridColumn handNumberColumn;
        private GridColumn winnerColumn;
        private GridColumn player;
        private GridColumn buyInColumn;
        private GridColumn winColumn;
        private GridColumn rakeColumn;
        private ToolTipController toolTipController;

        /// <summary>
        /// Grids and buttons start disabled so nothing can be clicked before the first hand list
        /// arrives; the footer draw handler is attached here because InitializeComponent does not
        /// wire it.
        /// </summary>
        private DetailedHandHistoryForRummyForm()
        {
            InitializeComponent();
            handSummaryGridView.CustomDrawFooterCell += handSummaryGridView_CustomDrawFooterCell;
            EnableButtons(false);
            EnabledControls(false);
            DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);
        }

        public DetailedHandHistoryForRummyForm(RummyHandHistoryBean bean)
            : this()
        {
            this.bean = bean;
            // Assigning the callbacks replaces any set earlier on the same bean, so results go to
            // the form constructed last.
            bean.OnHandsLoad = OnHandsLoad;
            bean.OnLoadDetailedHandsHistory = OnLoadDetailedHandsHistory;
        }

        /// <summary>
        /// Enabled or disabled controls.
        /// </summary>
        /// <param name="enabled">true - controls is enabled; otherwise false</param>
        private void EnabledControls(bool enabled)
        {
            handNamesGrid.Enabled = enabled;
            handSummaryGrid.Enabled = enabled;
            handDetailedInfoGrid.Enabled = enabled;
            // The buttons panel is toggled here as well, so EnabledControls(true) also re-enables
            // the paging buttons that EnableButtons(bool) controls.
            buttonsPanelControl.Enabled = enabled;
        }

        /// <summary>
        /// Invoked when hand history is loaded.
        /// </summary>
        /// <param name="isLoaded">true if data is loaded; otherwise false</param>
        /// <param name="hands">Hands names collection</param>
        private void OnHandsLoad(bool isLoaded, ICollection<BLHandName> hands)
        {
            // The bean may call back from another thread; Invoke runs the block on the UI thread
            // and waits for it to finish.
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    // A loaded but empty list is reported as archived and the form closes instead
                    // of showing an empty history.
                    if (!CollectionUtils.IsEmpty(hands))
                    {
                        Init(hands);
                    }
                    else
                    {
                        MessageHelper.ShowWarningMessage(Resources.HAND_HISTORY_IS_ARCHIVED);
                        Close();
                    }
                    handNamesGrid.DataSource = hands;
                }
                else
                {
                    // On a failed load the panel is re-enabled and button states recomputed, so
                    // the user can page again.
                    EnableButtons(true);
                    EnableButtons();
                }
            }));
        }

        /// <summary>
        /// Initializes controls for the form.
        /// </summary>
        /// <param name="hands">Hands names collection</param>
        private void Init(ICollection<BLHandName> hands)
        {
            handNamesGrid.DataSource = hands;
            // ForceInitialize makes RowCount and GetRow reflect the new data immediately, which
            // the search below depends on.
            handNamesGrid.ForceInitialize();
            var id = bean.SelectedHandId;
            // If no row has the selected id, the focus stays where the grid put it and
            // SelectedHandId is set to the focused hand.
            int count = handNamesGridView.RowCount;
            for (int i = 0; i < count; i++)
            {
                if (GetHand(i).Id.Equals(id))
                {
                    handNamesGridView.FocusedRowHandle = i;
                    break;
                }
            }
            // The null check covers a focused handle that has no row behind it.
            var focusedHand = GetHand(handNamesGridView.FocusedRowHandle);
            if (focusedHand != null)
                bean.SelectedHandId = focusedHand.Id;
            // The handler is attached only after focus has been set, so the programmatic focus
            // change above requests nothing and LoadHandDetails issues the single request.
            handNamesGridView.FocusedRowChanged += handNamesGridView_FocusedRowChanged;
            LoadHandDetails();
        }

        /// <summary>
        /// Re-enables the form whether or not loading succeeded, so another hand can be picked
        /// after a failure. On success it builds a DataSet whose table "main" holds the rounds and
        /// players. It then binds that table to the detail grid and the summaries to the summary
        /// grid. A null result leaves both grids showing the previous hand.
        /// </summary>
        private void OnLoadDetailedHandsHistory(bool isLoaded, BLRummyHandDetails historyDetails)
        {
            Invoke(new MethodInvoker(() =>
            {
                EnabledControls(true);
                EnableButtons();
                if (isLoaded)
                {
                    if (historyDetails == null)
                        return;
                    var players = historyDetails.GetPlayers();
                    DataSet data = DetailedTableHandHistoryHelper.CreateHandDetailedInfoDS(historyDetails.Rounds,
                                                                                   players, "main",
                                                                                   "actionRoundCol",
                                                                                   "roundResultCol");
                    UpdateHandDetailedInfo(data, "main", "actionRoundCol", "roundResultCol");
                    handSummaryGrid.DataSource = historyDetails.Summaries;
                }
            }));
        }

        /// <summary>
        /// Disables and Enables buttons.
        /// </summary>
        private void EnableButtons()
        {
            // Hand buttons follow the focus position within the page: with 10 rows and focus on
            // row 9, Next is disabled and Prev enabled. Page buttons use a 1-based PageNumber: on
            // page 1 of 3, Prev Page is off and Next Page on. With one page or none, all four
            // buttons are hidden, and nothing in this form shows them again.
            if (bean.PagesCount > 1)
            {
                var handle = handNamesGridView.FocusedRowHandle;
                var rowsCount = handNamesGridView.RowCount;
                prevBtn.Enabled = (handle > 0);
                nextBtn.Enabled = (handle < rowsCount - 1);
                nextPageBtn.Enabled = (bean.PageNumber < bean.PagesCount);
                prevPageBtn.Enabled = (bean.PageNumber > 1);
            }
            else
            {
                prevBtn.Visible = false;
                nextBtn.Visible = false;
                nextPageBtn.Visible = false;
                prevPageBtn.Visible = false;
            }
        }

        /// <summary>
        /// Updates the information in the hand detailed info grid.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tableName"></param>
        /// <param name="hideColumnName"></param>
        /// <param name="roundResultFieldName"></param>
        public void UpdateHandDetailedInfo(DataSet data, string tableName,
                                            string hideColumnName,
                                            string roundResultFieldName)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Columns are cleared before rebinding so the banded view can build its columns
                // from the new table's schema rather than keep the previous hand's.
                bandedGridView.Columns.Clear();
                handDetailedInfoGrid.DataSource = data;
                handDetailedInfoGrid.DataMember = tableName;
                hideColumnFieldName = hideColumnName;
                // The round-result field is shown as preview text beneath each row, and its own
                // column is hidden if the view created one for it.
                bandedGridView.PreviewFieldName = roundResultFieldName;
                var column = bandedGridView.Columns.ColumnByFieldName(roundResultFieldName);
                if (column != null)
                {
                    column.Visible = false;
                }
            }));
        }

        /// <summary>
        /// Adapts the details of the currently selected hand when the focused row of the hand names grid view changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void handNamesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focus moving to a handle with no hand, such as the -1 set during a page reload, is
            // ignored.
            BLHandName handData = GetHand(handNamesGridView.FocusedRowHandle);
            if (handData == null)
                return;

            bean.SelectedHandId = handData.Id;
            LoadHandDetails();
        }

        /// <summary>
        /// Gets hand by row.
        /// </summary>
        /// <param name="rowHandle"></param>
        private BLHandName GetHand(int rowHandle)
        {
            // Returns the bound object cast to BLHandName; a handle with no row yields null.
            return (BLHandName)handNamesGridView.GetRow(rowHandle);
        }

        /// <summary>
        /// Sends the request to load hand details.
        /// </summary>
        private void LoadHandDetails()
        {
            // Re-enabling is left to OnLoadDetailedHandsHistory, so the form stays locked while a
            // details request is outstanding.
            EnableButtons(false);
            EnabledControls(false);

            if (bean.SelectHand != null)
            {
                bean.SelectHand();
            }
        }

        /// <summary>
        /// Selects next hand click handler.
        /// </summary>
        /// <param name="sender">Source of this event</param>
        /// <param name="e">Instance containing event data</param>
        private void nextBtn_Click(object sender, EventArgs e)
        {
            // Moving focus raises FocusedRowChanged, which loads the new hand's details;
            // EnableButtons disables this button on the last row, keeping the handle in range.
            handNamesGridView.FocusedRowHandle++;
        }

        /// <summary>
        /// Selects previous hand click handler.
        /// </summary>
        /// <param name="sender">Source of this event</param>
        /// <param name="e">Instance containing event data</param>
        private void prevBtn_Click(object sender, EventArgs e)
        {
            // Disabled on the first row by EnableButtons, so the handle does not go below zero
            // through this button.
            handNamesGridView.FocusedRowHandle--;
        }

        /// <summary>
        /// Enables or disable buttons.
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableButtons(bool enabled)
        {
            buttonsPanelControl.Enabled = enabled;
        }

        /// <summary>
        /// Prev page button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prevPageBtn_Click(object sender, EventArgs e)
        {
            // PageNumber is changed before LoadHands so the bean requests the new page;
            // EnableButtons disables this button on page 1.
            --bean.PageNumber;
            LoadHands();
        }

        /// <summary>
        /// Next page button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextPageBtn_Click(object sender, EventArgs e)
        {
            ++bean.PageNumber;
            LoadHands();
        }

        /// <summary>
        /// Close button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads hands list.
        /// </summary>
        private void LoadHands()
        {
            // The order matters: the focus handler is detached before the data source is cleared
            // and focus reset to -1, so neither change requests details for a hand that is gone.
            bean.SelectedHandId = null;
            handNamesGrid.DataSource = null;
            handNamesGridView.FocusedRowChanged -= handNamesGridView_FocusedRowChanged;
            handNamesGridView.FocusedRowHandle = -1;
            EnableButtons(false);

            if (bean.LoadHands != null)
            {
                bean.LoadHands();
            }
        }

        /// <summary>
        /// Customizes cell editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void handNamesGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == handNumberColumn)
            {
                BLHandName hand = (BLHandName)handNamesGridView.GetRow(e.RowHandle);
            }
        }

        /// <summary>
        /// Hand detailed info grid view master row expanded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void handDetailedInfoGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // The detail view is fetched for the focused row with relation index 0.
            BandedGridView bandedView = (BandedGridView)sender;
            int rowHandle = bandedView.FocusedRowHandle;

            BandedGridView view = (BandedGridView)bandedView.GetDetailView(rowHandle, 0);
            if (view != null)
            {
                // BeginUpdate and EndUpdate batch the option changes into one repaint.
                view.BeginUpdate();
                view.OptionsView.RowAutoHeight = true;
                view.OptionsView.ShowBands = false;
                view.OptionsView.ShowPreview = false;
                view.OptionsSelection.MultiSelect = true;
                var column = view.Columns.ColumnByFieldName(hideColumnFieldName);
                if (column != null)
                {
                    column.Visible = false;
                }

                // Each column gets a non-wrapping rich-text editor so cell values are rendered as
                // formatted text rather than raw markup.
                foreach (GridColumn col in view.Columns)
                {
                    var textEdit = new RepositoryItemRichTextEdit();
                    textEdit.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
                    col.ColumnEdit = textEdit;
                }
                view.KeyUp += view_KeyUp;
                view.EndUpdate();
            }
        }

        /// <summary>
        /// Copy handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void view_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C or Ctrl+Insert copies the selection as tab-separated text. The first line
            // holds the visible captions, then each selected row adds one line of visible cells
            // converted from rich text to plain text. Every field, the last included, ends with a
            // tab and every line with "\n". For example, columns A and B with one selected row
            // give "A\tB\t\nx\ty\t\n".
            if (e.Control)
            {
                if ((e.KeyCode == Keys.C) || (e.KeyCode == Keys.Insert))
                {
                    BandedGridView view = (BandedGridView)sender;
                    string s = string.Empty;
                    foreach (GridColumn col in view.Columns)
                    {
                        if (col.Visible)
                            s += col.Caption + "\t";
                    }
                    s += "\n";
                    int[] SelectedRows = view.GetSelectedRows();
                    foreach (int row in SelectedRows)
                    {
                        foreach (GridColumn col in view.Columns)
                        {
                            if (col.Visible)
                            {
                                string rowValue = view.GetRowCellDisplayText(row, col);
                                s += DetailedTableHandHistoryHelper.TextFromRTF(rowValue) + "\t";
                            }
                        }
                        s += "\n";
                    }
                    Clipboard.SetText(s);
                }
            }
        }

        /// <summary>
        /// Works in three phases. Start creates a GroupSummaryItem summing with the bean's money
        /// comparer. Calculate adds each ISummableValue, skipping money values that are zero and
        /// values that are not summable. Finalize calls DoFinalize. The total stays a
        /// GroupSummaryItem rather than a number, which lets the footer draw handler recognise it.
        /// </summary>
        private void handSummaryGridView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                e.TotalValue = new GroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bean.MoneyComparer);
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                ISummableValue summableValue = e.FieldValue as ISummableValue;
                if (summableValue != null)
                {
                    IMoney money = summableValue as IMoney;
                    if ((money != null) && (money.IsZero))
                    {
                        return;
                    }
                    ((GroupSummaryItem)e.TotalValue).Calculate(summableValue);
                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                GroupSummaryItem item = e.TotalValue as GroupSummaryItem;
                if (item != null)
                    item.DoFinalize();
            }
        }

        private void handSummaryGridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            // GroupSummaryItem totals are drawn as a coloured string from the bean's format
            // provider, and Handled stops the default drawing; any other value is drawn normally.
            GroupSummaryItem groupSummary = e.Info.Value as GroupSummaryItem;
            if (groupSummary != null)
            {
                e.Info.DisplayText = e.Info.SummaryItem.GetDisplayText(groupSummary.ToColoredString(bean.SummableValueFormatProvider), false);
                e.Painter.DrawObject(e.Info);
                e.Handled = true;
            }
            else
            {
                e.DefaultDraw();
            }
        }

        private void DetailedHandHistoryForRummyForm_Load(object sender, EventArgs e)
        {
            // The bean's format provider is applied to the three money columns; with
            // FormatType.Custom the grid formats their values through that provider.
            var formatProvider = bean.FormatProvider;
            buyInColumn.DisplayFormat.FormatType = FormatType.Custom;
            buyInColumn.DisplayFormat.Format = formatProvider;
            winColumn.DisplayFormat.FormatType = FormatType.Custom;
            winColumn.DisplayFormat.Format = formatProvider;
            rakeColumn.DisplayFormat.FormatType = FormatType.Custom;
            rakeColumn.DisplayFormat.Format = formatProvider;

            Text = string.Format(Resources.DETAILED_HISTORY_CAPTION, bean.TableName);
        }

        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only mouse positions over the hand list grid are hit-tested.
            if (e.SelectedControl != handNamesGrid)
            {
                return;
            }
            var info = handNamesGridView.CalcHitInfo(e.ControlMousePosition);
            if (info.InRowCell)
            {
                var column = info.Column;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && bean != null)
            {
                // A callback is cleared only when its Target is this form, so a newer form that
                // has installed its own callbacks on the same bean keeps them.
                if (bean.OnHandsLoad != null && bean.OnHandsLoad.Target == this)
                    bean.OnHandsLoad = null;
                if (bean.OnLoadDetailedHandsHistory != null && bean.OnLoadDetailedHandsHistory.Target == this)
                    bean.OnLoadDetailedHandsHistory = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout inside BeginInit/EndInit and Suspend/ResumeLayout brackets. The left
        /// split panel holds the hand list with a 185-pixel minimum. The right panel splits
        /// vertically into the summary above and the detail grid below. Buy-In, Win and Rake carry
        /// Custom summaries that feed CustomSummaryCalculate. The four navigation buttons share
        /// buttonsPanelControl, so EnableButtons(bool) toggles them together.
        /// </summary>
        private void InitializeComponent()
        {
            this.handDetailedInfoGrid = new GridControl();
            this.bandedGridView = new BandedGridView();
            this.gridBand = new GridBand();
            this.mainSplitContainer = new SplitContainerControl();
            this.handListGroup = new GroupControl();
            this.handNamesGrid = new GridControl();
            this.handNamesGridView = new GridView();
            this.handNumberColumn = new GridColumn();
            this.winnerColumn = new GridColumn();
            this.splitContainer = new SplitContainerControl();
            this.handSummaryGroup = new GroupControl();
            this.handSummaryGrid = new GridControl();
            this.handSummaryGridView = new GridView();
            this.player = new GridColumn();
            this.buyInColumn = new GridColumn();
            this.winColumn = new GridColumn();
            this.rakeColumn = new GridColumn();
            this.handDetailedInfoGroup = new GroupControl();
            this.closeBtn = new SimpleButton();
            this.nextBtn = new SimpleButton();
            this.prevBtn = new SimpleButton();
            this.nextPageBtn = new SimpleButton();
            this.prevPageBtn = new SimpleButton();
            this.buttonsPanelControl = new PanelControl();
            this.toolTipController = new ToolTipController();
            GridColumn actionRoundCol = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.handDetailedInfoGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handListGroup)).BeginInit();
            this.handListGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handNamesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handNamesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handSummaryGroup)).BeginInit();
            this.handSummaryGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handSummaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handSummaryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handDetailedInfoGroup)).BeginInit();
            this.handDetailedInfoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsPanelControl)).BeginInit();
            this.buttonsPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // actionRoundCol
            // 
            actionRoundCol.Caption = "actionRoundCol";
            actionRoundCol.FieldName = "actionRoundCol";
            actionRoundCol.Name = "actionRoundCol";
            // 
            // handDetailedInfoGrid
            // 
            this.handDetailedInfoGrid.Dock = DockStyle.Fill;
            this.handDetailedInfoGrid.Location = new Point(2, 20);
            this.handDetailedInfoGrid.MainView = this.bandedGridView;
            this.handDetailedInfoGrid.Name = "handDetailedInfoGrid";
            this.handDetailedInfoGrid.Size = new Size(539, 236);
            this.handDetailedInfoGrid.TabIndex = 0;
            this.handDetailedInfoGrid.ViewCollection.AddRange(new BaseView[] {
            this.bandedGridView});
            // 
            // bandedGridView
            // 
            this.bandedGridView.Bands.AddRange(new GridBand[] {
            this.gridBand});
            this.bandedGridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            this.bandedGridView.GridControl = this.handDetailedInfoGrid;
            this.bandedGridView.Name = "bandedGridView";
            this.bandedGridView.OptionsBehavior.Editable = false;
            this.bandedGridView.OptionsCustomization.AllowSort = false;
            this.bandedGridView.OptionsDetail.ShowDetailTabs = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.bandedGridView.OptionsView.AutoCalcPreviewLineCount = true;
            this.bandedGridView.OptionsView.ShowBands = false;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.OptionsView.ShowPreview = true;
            this.bandedGridView.OptionsView.ShowPreviewRowLines = DefaultBoolean.True;
            this.bandedGridView.MasterRowExpanded += new CustomMasterRowEventHandler(this.handDetailedInfoGridView_MasterRowExpanded);
            // 
            // gridBand
            // 
            this.gridBand.Caption = "gridBand";
            this.gridBand.Name = "gridBand";
            this.gridBand.VisibleIndex = 0;
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.mainSplitContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.mainSplitContainer.Location = new Point(12, 12);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Panel1.Controls.Add(this.handListGroup);
            this.mainSplitContainer.Panel1.MinSize = 185;
            this.mainSplitContainer.Panel1.Text = "Panel1";
            this.mainSplitContainer.Panel2.Controls.Add(this.splitContainer);
            this.mainSplitContainer.Panel2.Text = "Panel2";
            this.mainSplitContainer.Size = new Size(753, 434);
            this.mainSplitContainer.SplitterPosition = 201;
            this.mainSplitContainer.TabIndex = 0;
            this.mainSplitContainer.Text = "splitContainerControl1";
            // 
            // handListGroup
            // 
            this.handListGroup.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.handListGroup.Controls.Add(this.handNamesGrid);
            this.handListGroup.Location = new Point(1, 1);
            this.handListGroup.Name = "handListGroup";
            this.handListGroup.Size = new Size(193, 424);
            this.handListGroup.TabIndex = 5;
            this.handListGroup.Text = "Hands List";
            // 
            // handNamesGrid
            // 
            this.handNamesGrid.Dock = DockStyle.Fill;
            this.handNamesGrid.Location = new Point(2, 20);
            this.handNamesGrid.MainView = this.handNamesGridView;
            this.handNamesGrid.Name = "handNamesGrid";
            this.handNamesGrid.Size = new Size(189, 402);
            this.handNamesGrid.TabIndex = 0;
            this.handNamesGrid.ToolTipController = this.toolTipController;
            this.handNamesGrid.ViewCollection.AddRange(new BaseView[] {
            this.handNamesGridView});
            // 
            // handNamesGridView
            // 
            this.handNamesGridView.Appearance.FocusedCell.BackColor = SystemColors.ActiveCaption;
            this.handNamesGridView.Appearance.FocusedCell.ForeColor = SystemColors.ActiveCaptionText;
            this.handNamesGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.handNamesGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.handNamesGridView.Appearance.FocusedRow.BackColor = SystemColors.ActiveCaption;
            this.handNamesGridView.Appearance.FocusedRow.BackColor2 = SystemColors.ActiveCaption;
            this.handNamesGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.handNamesGridView.Appearance.SelectedRow.BackColor = Color.FromArgb(224, 224, 224);
            this.handNamesGridView.Appearance.SelectedRow.BackColor2 = Color.FromArgb(224, 224, 224);
            this.handNamesGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.handNamesGridView.Columns.AddRange(new GridColumn[] {
            this.handNumberColumn,
            this.winnerColumn});
            this.handNamesGridView.GridControl = this.handNamesGrid;
            this.handNamesGridView.Name = "handNamesGridView";
            this.handNamesGridView.OptionsBehavior.Editable = false;
            this.handNamesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.handNamesGridView.OptionsView.ShowGroupPanel = false;
            this.handNamesGridView.OptionsView.ShowIndicator = false;
            this.handNamesGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.handNamesGridView_CustomRowCellEdit);
            // 
            // handNumberColumn
            // 
            this.handNumberColumn.Caption = "Number";
            this.handNumberColumn.FieldName = "Number";
            this.handNumberColumn.Name = "handNumberColumn";
            this.handNumberColumn.Visible = true;
            this.handNumberColumn.VisibleIndex = 0;
            // 
            // winnerColumn
            // 
            this.winnerColumn.Caption = "Winner";
            this.winnerColumn.FieldName = "Winners";
            this.winnerColumn.Name = "winnerColumn";
            this.winnerColumn.Visible = true;
            this.winnerColumn.VisibleIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.handSummaryGroup);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.handDetailedInfoGroup);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new Size(543, 430);
            this.splitContainer.SplitterPosition = 167;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl2";
            // 
            // handSummaryGroup
            // 
            this.handSummaryGroup.Controls.Add(this.handSummaryGrid);
            this.handSummaryGroup.Dock = DockStyle.Fill;
            this.handSummaryGroup.Location = new Point(0, 0);
            this.handSummaryGroup.Name = "handSummaryGroup";
            this.handSummaryGroup.Size = new Size(543, 167);
            this.handSummaryGroup.TabIndex = 0;
            this.handSummaryGroup.Text = "Hand Summary";
            // 
            // handSummaryGrid
            // 
            this.handSummaryGrid.Dock = DockStyle.Fill;
            this.handSummaryGrid.Location = new Point(2, 20);
            this.handSummaryGrid.MainView = this.handSummaryGridView;
            this.handSummaryGrid.Name = "handSummaryGrid";
            this.handSummaryGrid.Size = new Size(539, 145);
            this.handSummaryGrid.TabIndex = 0;
            this.handSummaryGrid.ViewCollection.AddRange(new BaseView[] {
            this.handSummaryGridView});
            // 
            // handSummaryGridView
            // 
            this.handSummaryGridView.Columns.AddRange(new GridColumn[] {
            this.player,
            this.buyInColumn,
            this.winColumn,
            this.rakeColumn});
            this.handSummaryGridView.GridControl = this.handSummaryGrid;
            this.handSummaryGridView.Name = "handSummaryGridView";
            this.handSummaryGridView.OptionsBehavior.Editable = false;
            this.handSummaryGridView.OptionsView.ShowFooter = true;
            this.handSummaryGridView.OptionsView.ShowGroupPanel = false;
            this.handSummaryGridView.CustomSummaryCalculate += new CustomSummaryEventHandler(this.handSummaryGridView_CustomSummaryCalculate);
            // 
            // player
            // 
            this.player.Caption = "Player";
            this.player.FieldName = "Player";
            this.player.Name = "player";
            this.player.Visible = true;
            this.player.VisibleIndex = 0;
            // 
            // buyInColumn
            // 
            this.buyInColumn.AppearanceCell.Options.UseTextOptions = true;
            this.buyInColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.buyInColumn.Caption = "Buy-In";
            this.buyInColumn.FieldName = "BuyIn";
            this.buyInColumn.Name = "buyInColumn";
            this.buyInColumn.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            this.buyInColumn.Visible = true;
            this.buyInColumn.VisibleIndex = 1;
            // 
            // winColumn
            // 
            this.winColumn.AppearanceCell.Options.UseTextOptions = true;
            this.winColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.winColumn.Caption = "Win";
            this.winColumn.FieldName = "Win";
            this.winColumn.Name = "winColumn";
            this.winColumn.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            this.winColumn.Visible = true;
            this.winColumn.VisibleIndex = 2;
            // 
            // rakeColumn
            // 
            this.rakeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.rakeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.rakeColumn.Caption = "Rake";
            this.rakeColumn.FieldName = "Rake";
            this.rakeColumn.Name = "rakeColumn";
            this.rakeColumn.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            this.rakeColumn.Visible = true;
            this.rakeColumn.VisibleIndex = 3;
            // 
            // handDetailedInfoGroup
            // 
            this.handDetailedInfoGroup.Controls.Add(this.handDetailedInfoGrid);
            this.handDetailedInfoGroup.Dock = DockStyle.Fill;
            this.handDetailedInfoGroup.Location = new Point(0, 0);
            this.handDetailedInfoGroup.Name = "handDetailedInfoGroup";
            this.handDetailedInfoGroup.Size = new Size(543, 258);
            this.handDetailedInfoGroup.TabIndex = 0;
            this.handDetailedInfoGroup.Text = "Hand Detailed Info";
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.closeBtn.Location = new Point(684, 460);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(75, 23);
            this.closeBtn.TabIndex = 1;
            this.closeBtn.Text = "Close";
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.nextBtn.Location = new Point(168, 8);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new Size(75, 23);
            this.nextBtn.TabIndex = 2;
            this.nextBtn.Text = "Next";
            this.nextBtn.Click += new EventHandler(this.nextBtn_Click);
            // 
            // prevBtn
            // 
            this.prevBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.prevBtn.Location = new Point(87, 8);
            this.prevBtn.Name = "prevBtn";
            this.prevBtn.Size = new Size(75, 23);
            this.prevBtn.TabIndex = 3;
            this.prevBtn.Text = "Prev";
            this.prevBtn.Click += new EventHandler(this.prevBtn_Click);
            // 
            // nextPageBtn
            // 
            this.nextPageBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.nextPageBtn.Location = new Point(249, 8);
            this.nextPageBtn.Name = "nextPageBtn";
            this.nextPageBtn.Size = new Size(75, 23);
            this.nextPageBtn.TabIndex = 4;
            this.nextPageBtn.Text = "Next Page";
            this.nextPageBtn.Click += new EventHandler(this.nextPageBtn_Click);
            // 
            // prevPageBtn
            // 
            this.prevPageBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.prevPageBtn.Location = new Point(6, 8);
            this.prevPageBtn.Name = "prevPageBtn";
            this.prevPageBtn.Size = new Size(75, 23);
            this.prevPageBtn.TabIndex = 5;
            this.prevPageBtn.Text = "Prev Page";
            this.prevPageBtn.Click += new EventHandler(this.prevPageBtn_Click);
            // 
            // buttonsPanelControl
            // 
            this.buttonsPanelControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonsPanelControl.Controls.Add(this.prevPageBtn);
            this.buttonsPanelControl.Controls.Add(this.nextPageBtn);
            this.buttonsPanelControl.Controls.Add(this.prevBtn);
            this.buttonsPanelControl.Controls.Add(this.nextBtn);
            this.buttonsPanelControl.Location = new Point(6, 452);
            this.buttonsPanelControl.Name = "buttonsPanelControl";
            this.buttonsPanelControl.Size = new Size(333, 38);
            this.buttonsPanelControl.TabIndex = 6;
            this.buttonsPanelControl.UseDisabledStatePainter = false;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // DetailedHandHistoryForRummyForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(777, 495);
            this.Controls.Add(this.buttonsPanelControl);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.mainSplitContainer);
            this.MaximizeBox = false;
            this.Name = "DetailedHandHistoryForRummyForm";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Detailed Hand History";
            this.Load += new EventHandler(this.DetailedHandHistoryForRummyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.handDetailedInfoGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.handListGroup)).EndInit();
            this.handListGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.handNamesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handNamesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.handSummaryGroup)).EndInit();
            this.handSummaryGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.handSummaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handSummaryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handDetailedInfoGroup)).EndInit();
            this.handDetailedInfoGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonsPanelControl)).EndInit();
            this.buttonsPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
