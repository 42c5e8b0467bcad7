/*
 * Builds a Windows Forms dialog for requesting a report: the combo box lists the bean's report
 * types, and each change of selection rebuilds the panel below with the matching filter editor.
 * ShowFilter makes a new filter for the chosen type, stores a BLRequestedReportWizard over it in
 * the bean and keeps a saveFilter delegate that moves the editor's input into that filter. Types
 * without a dedicated control get their filter from CreateEditorFilter and are edited by a generic
 * layout editor. SaveReport runs saveFilter first and calls bean.Save and closes only when it
 * returns true. ShowFilter must therefore have run before Save is clicked, and the constructor
 * makes that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// Report-creation wizard: the report type picked above shows that type's filter control below
    /// (top players with the player columns to show, deposit limits, revenue per slot machine,
    /// tournament statistics, winners and losers), or the generic property editor for the filters
    /// that have no control. Save writes the controls into their filter and hands the filter to
    /// bean.Save.
    /// </summary>
    internal class RequestedReportWizardForm : Form
    {
        /// <summary>
        /// Shared with the presenters and controls built here; ShowFilter replaces its
        /// RequestedReportWizard each time the type changes, and SaveReport saves through it.
        /// </summary>
        private readonly RequestedReportBean bean;
        /// <summary>
        /// Passed to each new filter and wizard, and used to look up the server's format provider
        /// for the generic editor.
        /// </summary>
        private readonly IServer server;
        private readonly ComboBox reportTypeComboBox = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Panel filterPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// Set by every branch of ShowFilter to write the current editor into its filter; returning
        /// false keeps the form open. It is null only until the first ShowFilter call, which the
        /// constructor makes.
        /// </summary>
        private Func<bool> saveFilter;

        public RequestedReportWizardForm(RequestedReportBean bean, IServer server)
        {
            this.bean = bean;
            this.server = server;
            Text = "Create report";
            Width = 640;
            Height = 560;
            var saveButton = new Button { Text = "Save", Dock = DockStyle.Bottom };
            saveButton.Click += (sender, e) => SaveReport();
            // Docked controls are laid out from the last added to the first, so the bottom button
            // and the top combo box claim their edges before the fill panel, added first, takes
            // the space left.
            Controls.Add(filterPanel);
            Controls.Add(reportTypeComboBox);
            Controls.Add(saveButton);
            reportTypeComboBox.DisplayMember = "Value";
            // Items are KeyValuePair entries of report type GUID and display text; DisplayMember
            // shows the text and ShowFilter reads the Key. ToList gives the combo box a list to
            // bind to.
            reportTypeComboBox.DataSource = bean.ReportTypes.ToList();
            // The handler is attached after the data source is bound, so any change raised during
            // binding is not handled; the explicit call below shows the first type's filter.
            reportTypeComboBox.SelectedIndexChanged += (sender, e) => ShowFilter();
            ShowFilter();
        }

        private void ShowFilter()
        {
            var reportType = ((KeyValuePair<BLBaseGUID, string>)reportTypeComboBox.SelectedItem).Key;
            // Drops the previous type's controls; the filter, wizard and saveFilter are all
            // replaced below, so nothing entered for another type is kept.
            filterPanel.Controls.Clear();
            Control control;
            // Types are compared with Equals against the bean's known report type GUIDs; any type
            // not matched here goes to the generic editor.
            if (reportType.Equals(bean.RequestedReportTypes.TopPlayers))
            {
                var filter = new BLTopPlayersFilter(server);
                var view = new TopPlayersFilterControl();
                // The view gets its presenter before Init runs, in the same order as the winners
                // and losers branch.
                var presenter = new TopPlayersFilterPresenter(view, filter, new ReportBySelectorGUIConverter(), bean);
                view.Presenter = presenter;
                presenter.Init();
                // Docked to the bottom of the panel and added before the filter view, so the
                // view's BringToFront at the end leaves it filling the space above the columns.
                var columns = new PlayerVisibleColumnsControl { Dock = DockStyle.Bottom };
                columns.Init(bean.TopPlayersColumnsConfig);
                filterPanel.Controls.Add(columns);
                bean.RequestedReportWizard = new BLRequestedReportWizard(filter, server);
                // Columns are written into the filter before the presenter saves, and the
                // presenter's result alone decides whether the report is saved.
                saveFilter = () =>
                {
                    filter.SetVisibleColumns(columns.GetSelectedPlayersColumns());
                    return presenter.Save();
                };
                control = view;
            }
            else if (reportType.Equals(bean.RequestedReportTypes.PlayersDepositLimits))
            {
                var filter = new BLPlayerDepositLimitsFilter(server);
                var view = new PlayerDepositLimitsFilterControl();
                view.Init(bean.CurrencyCode, filter);
                bean.RequestedReportWizard = new BLRequestedReportWizard(filter, server);
                // The view's own Save result decides whether the report is saved.
                saveFilter = view.Save;
                control = view;
            }
            else if (reportType.Equals(bean.RequestedReportTypes.RevenuePerSlotMachineAvailabilityType))
            {
                var filter = new RevenuePerSlotMachineAvailabilityTypeFilter(server);
                // The view model gets its own date range model built with a new Messenger instance
                // rather than a shared one.
                var viewModel = new RevenuePerSlotMachineViewModel(new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger()));
                viewModel.SetData(filter);
                var view = new RevenuePerSlotMachineControl();
                view.SetDataSource(viewModel);
                bean.RequestedReportWizard = new BLRequestedReportWizard(filter, server);
                // Always returns true, so for this type the report is saved whatever the view's
                // Save does, unless it throws.
                saveFilter = () =>
                {
                    view.Save();
                    return true;
                };
                control = view;
            }
            else if (reportType.Equals(bean.RequestedReportTypes.TournamentStatistics))
            {
                var filter = new BLTournamentStatisticsFilter(server);
                // A new filter bean replaces any left in the shared bean by an earlier selection;
                // the action logic and the view are both given this one.
                bean.TournamentStatisticsFilterBean = new TournamentStatisticsFilterBean();
                new TournamentStatisticsReportActionLogic(bean.TournamentStatisticsFilterBean, filter, server);
                var view = new TournamentStatisticsFilterControl();
                view.Init(bean.TournamentStatisticsFilterBean);
                bean.RequestedReportWizard = new BLRequestedReportWizard(filter, server);
                saveFilter = view.Save;
                control = view;
            }
            else if (reportType.Equals(bean.RequestedReportTypes.WinnersLosersList))
            {
                var filter = new BLWinnersLosersListFilter(server);
                var view = new WinnersLosersRequestReportControl();
                var presenter = new WinnersLosersRequestReportPresenter(view, filter, bean);
                view.Presenter = presenter;
                presenter.Init();
                bean.RequestedReportWizard = new BLRequestedReportWizard(filter, server);
                // As in the slot machine branch, true is returned after the presenter saves, so
                // nothing here can stop the save.
                saveFilter = () =>
                {
                    presenter.Save();
                    return true;
                };
                control = view;
            }
            else
            {
                // Reached for every type not handled above; CreateEditorFilter throws for a type
                // that is missing from its table as well.
                var filter = CreateEditorFilter(reportType);
                var editors = new FilterLayoutEditorsControl();
                editors.SetGuiConvertersFactory(new ReportGUIConvertersFactory());
                editors.SetFormatProvider(SessionDataCache.Instance[server].ServerFormatProvider);
                editors.LoadObject(new ObjectLayoutEditorsModel(filter));
                bean.RequestedReportWizard = new BLRequestedReportWizard(filter, server);
                saveFilter = () =>
                {
                    // A failed validation returns false, so SaveReport neither calls bean.Save nor
                    // closes; otherwise the editors' values are written into the filter first.
                    if (!editors.ValidateControls())
                        return false;
                    editors.UpdateAndSaveModel();
                    return true;
                };
                control = editors;
            }
            // Every branch assigns control, so the chosen editor is always the one added here and
            // set to fill.
            control.Dock = DockStyle.Fill;
            filterPanel.Controls.Add(control);
            // Docked last, so the filter fills what the columns control leaves.
            control.BringToFront();
        }

        /// <summary>
        /// The filters that have no control of their own; the generic property editor shows them
        /// in the order each filter gives.
        /// </summary>
        private BLBaseRequestReportFilter CreateEditorFilter(BLBaseGUID reportType)
        {
            var types = bean.RequestedReportTypes;
            var filters = new Dictionary<BLBaseGUID, Func<BLBaseRequestReportFilter>>
            {
                { types.PlayersExclusions, () => new BLPlayerExclusionsFilter(server) },
                { types.PlayersBalanceTurnoverPerFace, () => new BLPlayersBalanceTurnoverPerFaceFilter(server) },
                { types.PlayersStackInActiveTournaments, () => new BLPlayersStackInActiveTournamentsFilter(server) },
                { types.RakeForStakes, () => new BLRakesForStakesFilter(server) },
                { types.RevenueFromMicroGamingBingo, () => new BLRevenueFromMicrogamingBingoFilter(server) },
                { types.RevenuePerClientFromClub, () => new BLRevenuePerClientFromClubFilter(server) },
                { types.RevenuePerClientFromClubByDays, () => new BLRevenuePerClientFromClubByDaysFilter(server) },
                { types.RevenuePerClientType, () => new BLRevenuePerClientTypeFilter(server) },
                { types.RevenuePerCountry, () => new BLRevenuePerCountryFilter(server) },
                { types.RevenuePerFace, () => new BLRevenuePerFaceFilter(server) },
                { types.RevenuePerFaceByDays, () => new BLRevenuePerFaceByDaysFilter(server) },
                { types.Transactions, () => new BLTransactionsReportFilter(server) }
            };
            // The table is rebuilt on each call and only the chosen entry is invoked, so each call
            // gives a new filter bound to server; RevenuePerCountry, for example, yields a new
            // BLRevenuePerCountryFilter. A type without an entry makes the indexer throw
            // KeyNotFoundException.
            return filters[reportType]();
        }

        private void SaveReport()
        {
            // A false result leaves the form open with the user's input and skips bean.Save.
            if (!saveFilter())
                return;
            // Saves through the bean, which holds the wizard and filter ShowFilter set last; the
            // form closes only after this call returns.
            bean.Save();
            Close();
        }
    }
}
