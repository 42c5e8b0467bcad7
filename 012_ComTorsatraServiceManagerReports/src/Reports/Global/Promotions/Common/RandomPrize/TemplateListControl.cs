/*
 * Shows the stored random prize templates in one grid that is shared by the drop-downs of a load
 * button and a save button. The list is fetched once, when the control is built. Before either
 * drop-down opens, the control moves into it, and the list switches to load or save mode by
 * removing or adding a sentinel "New template..." row. Clicking a name then loads that template,
 * overwrites it, or creates a new one, using delegates supplied by the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    internal partial class TemplateListControl : UserControl
    {
        private readonly RandomPrizeTemplateRepository repository;

        private readonly BarButtonItem loadButton;
        
        private readonly PopupControlContainer loadPopupControl;

        private readonly PopupControlContainer savePopupControl;

        /// <summary>
        /// Stays null until LoadTemplates succeeds. In save mode the list holds the AddTemplateRow
        /// sentinel, and row clicks use that membership as the mode flag.
        /// </summary>
        private IList<TemplateRow> templateRows = default!;

        public TemplateListControl(RandomPrizeTemplateRepository repository,
            BarButtonItem loadButton, BarButtonItem saveButton) : this()
        {
            this.repository = repository;

            this.loadButton = loadButton;
            
            loadPopupControl = CreatePopupControl();
            loadPopupControl.BeforePopup += LoadPopupControlContainerOnBeforePopup;
            
            loadButton.DropDownControl = loadPopupControl;
            
            savePopupControl = CreatePopupControl();
            savePopupControl.BeforePopup += SavePopupControlContainerOnBeforePopup;
            
            saveButton.DropDownControl = savePopupControl;
            
            // Runs without being awaited, so the constructor returns before the list arrives.
            LoadTemplates();
        }

        private static PopupControlContainer CreatePopupControl()
        {
            return new PopupControlContainer
            {
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,

                ShowSizeGrip = true
            };
        }
        
        private TemplateListControl()
        {
            InitializeComponent();

            gridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;

            gridView.RowClick += gridView_RowClick;

            deleteRepositoryItemHyperLinkEdit.OpenLink += deleteRepositoryItemHyperLinkEdit_OpenLink;
        }

        /// <summary>
        /// The owner must assign IsValid, GetBonusSetting and SetBonusSetting before any row is
        /// clicked, because the click handlers invoke them without a null check.
        /// </summary>
        public Func<bool> IsValid { get; set; } = default!;
        
        public Func<BLRandomPrizeBonusSetting> GetBonusSetting { get; set; } = default!;
        
        public Action<BLRandomPrizeBonusSetting> SetBonusSetting { get; set; } = default!;

        private async void LoadTemplates()
        {
            try
            {
                var listCallResult = await repository.GetAll();
                
                // After a failed fetch templateRows stays null, and both drop-downs cancel
                // opening.
                if (!listCallResult.IsLoaded)
                    return;

                templateRows = listCallResult.Value
                    .Select(item =>
                    {
                        return new TemplateRow(item.Guid, item.Name);
                    })
                    .ToList();

                gridControl.DataSource = templateRows;
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// Every real row gets the text Delete in the unbound column. The sentinel row stays blank,
        /// so it shows no delete link.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (templateRows[e.ListSourceRowIndex] != TemplateRow.AddTemplateRow)
                e.Value = "Delete";
        }

        private void LoadPopupControlContainerOnBeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If the control already sits in this drop-down, the list is already in load mode and
            // nothing changes.
            if (loadPopupControl.Controls.Contains(this))
                return;
            
            if (templateRows == null)
            {
                e.Cancel = true;
                return;
            }
            
            // Drops the sentinel left by save mode; Remove does nothing if the sentinel is absent.
            // Adding the control here takes it out of the other container, because a WinForms
            // control has only one parent.
            templateRows.Remove(TemplateRow.AddTemplateRow);
            
            gridControl.RefreshDataSource();
            
            loadPopupControl.Controls.Add(this);
        }

        private void SavePopupControlContainerOnBeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (savePopupControl.Controls.Contains(this))
                return;
            
            if (templateRows == null)
            {
                e.Cancel = true;
                return;
            }
            
            // The Contains check above ensures the sentinel is added only once.
            templateRows.Add(TemplateRow.AddTemplateRow);
            
            gridControl.RefreshDataSource();
            
            savePopupControl.Controls.Add(this);
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Only clicks on the name column act; the delete column is handled by the hyperlink's
            // OpenLink event.
            if (e.HitInfo.Column != nameGridColumn)
                return;
            
            // Maps the row handle, which follows the sorted view, to the index in templateRows.
            var rowIndex = gridView.GetDataSourceRowIndex(e.RowHandle);

            var row = templateRows[rowIndex];
            
            loadPopupControl.HidePopup();
            
            savePopupControl.HidePopup();
            
            // Example: in save mode with rows A, B and the sentinel, clicking B overwrites B and
            // clicking the sentinel opens the new-template dialog. In load mode, clicking B loads
            // B.
            if (row == TemplateRow.AddTemplateRow)
            {
                AddTemplate();
            }
            else if (templateRows.Contains(TemplateRow.AddTemplateRow))
            {
                SaveTemplate(row);
            }
            else
            {
                LoadTemplate(row);
            }
        }

        private void AddTemplate()
        {
            if (!IsValid())
                return;
            
            var viewModel = new NewTemplateViewModel(GetBonusSetting(), repository);
            
            var window = new NewTemplateWindow(viewModel);
            
            // ShowDialog blocks until the window closes, so NewTemplate is read only after any
            // save has finished.
            window.ShowDialog();

            var template = viewModel.NewTemplate;
            
            // Null means no template came back, so the list stays as it is.
            if (template == null)
                return;

            templateRows.Add(new TemplateRow(template.Id, template.Name));
            
            gridControl.RefreshDataSource();
        }

        private async void SaveTemplate(TemplateRow row)
        {
            if (!IsValid())
                return;
            
            if (MessageHelper.ShowQuestionMessage("Overwrite selected random prize template?") == DialogResult.No)
                return;

            // Reuses the row's id and name with the current bonus setting, so Set replaces that
            // stored template instead of creating a new one. The returned result is not used.
            var template = new RandomPrizeTemplate(row.Id, row.Name, GetBonusSetting());

            try
            {
                await repository.Set(template);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }
        
        private async void LoadTemplate(TemplateRow row)
        {
            try
            {
                // The load button is disabled during the fetch and re-enabled in finally,
                // including on the early return when nothing loaded.
                loadButton.Enabled = false;
                
                var callResult = await repository.GetById(row.Id);

                if (!callResult.IsLoaded)
                    return;
                
                SetBonusSetting(callResult.Value.BonusSetting);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
            finally
            {
                loadButton.Enabled = true;
            }
        }

        private class TemplateRow
        {
            /// <summary>
            /// Compared by reference; its Id is left unset.
            /// </summary>
            public static readonly TemplateRow AddTemplateRow = new TemplateRow();
            
            private TemplateRow()
            {
                Name = "New template...";
            }

            public TemplateRow(BLBaseGUID id, string name)
            {
                Id = id;
                Name = name;
            }
            
            public BLBaseGUID Id { get; }
            
            public string Name { get; }
        }

        private async void deleteRepositoryItemHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs a)
        {
            // Takes the focused row's data source index as the row whose link was clicked.
            var index = gridView.GetFocusedDataSourceRowIndex();

            if (templateRows[index] == TemplateRow.AddTemplateRow)
                return;
            
            if (MessageHelper.ShowQuestionMessage("Delete selected random prize template?") == DialogResult.No)
                return;

            var id = templateRows[index].Id;
            
            try
            {
                await repository.DeleteById(id);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }

            // The row at the index read before the await is removed, including after a delete
            // error that was reported.
            templateRows.RemoveAt(index);
            
            gridControl.RefreshDataSource();
        }
    }
}
