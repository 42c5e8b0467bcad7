/*
 * A WinForms editor for the winners and losers filter, laid out as a two-column table with
 * captions on the left and editors on the right, one row per field. Each editor's value,
 * visibility and enabled state is exposed as a plain property for
 * WinnersLosersRequestReportPresenter to read and write. Changes to the five activity checkboxes
 * are passed to the presenter. Range rows are pairs of text boxes that are parsed in the current
 * culture on each read. SetRowVisible hides or shows a row's caption label together with its
 * editor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList
{
    /// <summary>
    /// Editor of the winners and losers filter: the reporting period, currency, activity switches
    /// with their ranges, remote systems, client types and faces. The switches call the presenter,
    /// which shows, hides and clears the dependent fields.
    /// </summary>
    internal class WinnersLosersRequestReportControl : XtraUserControl
    {
        /// <summary>
        /// Group key under which every remote system is listed in the checked combo.
        /// </summary>
        private const string REMOTE_SYSTEMS_GROUP = "Remote systems";

        /// <summary>
        /// RowCount starts at zero and grows by one with each AddRow. AutoScroll lets the tall form
        /// scroll inside its host.
        /// </summary>
        private readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly DateTimeRangePopupControl reportingPeriodControl = new DateTimeRangePopupControl();
        private readonly ComboBoxEdit walletComboBoxEdit = new ComboBoxEdit();
        private readonly CheckEdit externalFinancialOperationsCheckEdit = new CheckEdit { Text = "External financial operations" };
        private readonly RangeEdits netOperationsRange = new RangeEdits();
        private readonly CheckEdit clubGamesCheckEdit = new CheckEdit { Text = "Club games" };
        private readonly RangeEdits numberOfHandsRange = new RangeEdits();
        private readonly CheckEdit tournamentsCheckEdit = new CheckEdit { Text = "Tournaments" };
        private readonly RangeEdits numberOfTournamentsRange = new RangeEdits();
        private readonly CheckEdit casinoGamesCheckEdit = new CheckEdit { Text = "Casino games" };
        private readonly RangeEdits numberOfRoundsRange = new RangeEdits();
        private readonly CheckEdit remoteGamesCheckEdit = new CheckEdit { Text = "Remote games of systems" };
        private readonly GroupedCheckedComboBoxEdit remoteSystemsEdit = new GroupedCheckedComboBoxEdit();
        private readonly RangeEdits totalBetRange = new RangeEdits();
        private readonly RangeEdits totalWinRange = new RangeEdits();
        private readonly RangeEdits totalRevenueRange = new RangeEdits();
        private readonly RangeEdits numberOfVisitsRange = new RangeEdits();
        private readonly CheckEdit excludePlayersCheckEdit = new CheckEdit { Text = "Exclude players without any financial activity" };
        private readonly GroupedCheckedComboBoxEdit clientTypesEdit = new GroupedCheckedComboBoxEdit();
        private readonly GroupedCheckedComboBoxEdit facesEdit = new GroupedCheckedComboBoxEdit();
        /// <summary>
        /// Maps each captioned editor to its label. Checkbox rows have no entry because the
        /// checkbox shows its own text.
        /// </summary>
        private readonly Dictionary<Control, Label> captions = new Dictionary<Control, Label>();
        /// <summary>
        /// The remote system items that were last loaded. It starts empty, so the RemoteGames
        /// setter selects nothing before AddRemoteSystems is called.
        /// </summary>
        private IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> remoteSystemItems = new List<ComboDictionaryItem<BLBaseGUID>>();

        public WinnersLosersRequestReportControl()
        {
            // The order of these calls is the order of the rows on screen; each call takes the
            // next row index.
            AddRow("Reporting period", reportingPeriodControl);
            AddRow("Currency", walletComboBoxEdit);
            // A null caption leaves the first column of the row empty.
            AddRow(null, externalFinancialOperationsCheckEdit);
            AddRow("Net external operations", netOperationsRange.Panel);
            AddRow(null, clubGamesCheckEdit);
            AddRow("Number of hands", numberOfHandsRange.Panel);
            AddRow(null, tournamentsCheckEdit);
            AddRow("Number of tournaments", numberOfTournamentsRange.Panel);
            AddRow(null, casinoGamesCheckEdit);
            AddRow("Number of rounds", numberOfRoundsRange.Panel);
            AddRow(null, remoteGamesCheckEdit);
            AddRow("Remote systems", remoteSystemsEdit);
            AddRow("Total bet", totalBetRange.Panel);
            AddRow("Total win", totalWinRange.Panel);
            AddRow("Total revenue", totalRevenueRange.Panel);
            AddRow("Number of visits", numberOfVisitsRange.Panel);
            AddRow(null, excludePlayersCheckEdit);
            AddRow("Client type", clientTypesEdit);
            AddRow("Face", facesEdit);
            // The layout is added only after every row is in it.
            Controls.Add(layout);

            // A change of Checked, whether made by the user or through a Show property, calls the
            // presenter. Before Presenter is assigned, the null check makes the change call
            // nothing. The exclude players checkbox has no handler; its value is only read.
            externalFinancialOperationsCheckEdit.CheckedChanged += (sender, e) => Presenter?.ShowExternalFinancialOperationsCheck();
            clubGamesCheckEdit.CheckedChanged += (sender, e) => Presenter?.ShowClubGamesCheck();
            tournamentsCheckEdit.CheckedChanged += (sender, e) => Presenter?.ShowTournamentsCheck();
            casinoGamesCheckEdit.CheckedChanged += (sender, e) => Presenter?.ShowCasinoGamesCheck();
            remoteGamesCheckEdit.CheckedChanged += (sender, e) => Presenter?.ShowRemoteGamesOfSystemsCheck();
        }

        /// <summary>
        /// Assigned after construction; until then the checkbox handlers do nothing.
        /// </summary>
        public WinnersLosersRequestReportPresenter Presenter { get; set; }

        public void SetDateTimeRangeViewModel(DateTimeRangeViewModel viewModel) => reportingPeriodControl.SetDataContext(viewModel);

        /// <summary>
        /// Fills the wallet combo from id to name pairs; WalletId reads and selects by the same
        /// keys.
        /// </summary>
        public void AddWallets(IReadOnlyDictionary<BLBaseGUID, string> wallets) => ComboHelper.AddComboDictionaryItems(wallets, walletComboBoxEdit);

        public void AddClientTypes(IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> clientTypes) => clientTypesEdit.AddItems(clientTypes);

        /// <summary>
        /// The items are kept so that the RemoteGames setter can select the very objects given to
        /// the edit.
        /// </summary>
        public void AddRemoteSystems(IReadOnlyDictionary<BLBaseGUID, string> remoteSystems)
        {
            remoteSystemItems = remoteSystems.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)).ToList();
            // All systems go into a single group named by REMOTE_SYSTEMS_GROUP.
            remoteSystemsEdit.AddItems(new Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> { [REMOTE_SYSTEMS_GROUP] = remoteSystemItems });
        }

        public void AddFaces(IReadOnlyDictionary<string, IReadOnlyList<string>> faces) => facesEdit.AddItems(faces);

        public BLBaseGUID WalletId
        {
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(walletComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, walletComboBoxEdit);
        }

        public bool ShowExternalFinancialActivity
        {
            get => externalFinancialOperationsCheckEdit.Checked;
            set => externalFinancialOperationsCheckEdit.Checked = value;
        }

        public bool ShowClubGames
        {
            get => clubGamesCheckEdit.Checked;
            set => clubGamesCheckEdit.Checked = value;
        }

        public bool ShowTournaments
        {
            get => tournamentsCheckEdit.Checked;
            set => tournamentsCheckEdit.Checked = value;
        }

        public bool ShowCasinoGames
        {
            get => casinoGamesCheckEdit.Checked;
            set => casinoGamesCheckEdit.Checked = value;
        }

        public bool ShowRemoteGamesOfSystems
        {
            get => remoteGamesCheckEdit.Checked;
            set => remoteGamesCheckEdit.Checked = value;
        }

        public bool ExcludePlayersWithoutAnyFinancialActivity
        {
            get => excludePlayersCheckEdit.Checked;
            set => excludePlayersCheckEdit.Checked = value;
        }

        /// <summary>
        /// The Visible properties of checkbox rows toggle only the checkbox, because those rows
        /// have no caption label.
        /// </summary>
        public bool ExternalFinancialOperationsVisible
        {
            get => externalFinancialOperationsCheckEdit.Visible;
            set => externalFinancialOperationsCheckEdit.Visible = value;
        }

        public bool ClubGamesVisible
        {
            get => clubGamesCheckEdit.Visible;
            set => clubGamesCheckEdit.Visible = value;
        }

        public bool TournamentsVisible
        {
            get => tournamentsCheckEdit.Visible;
            set => tournamentsCheckEdit.Visible = value;
        }

        public bool CasinoGamesVisible
        {
            get => casinoGamesCheckEdit.Visible;
            set => casinoGamesCheckEdit.Visible = value;
        }

        /// <summary>
        /// Hides or shows the checkbox together with the remote systems row and its caption.
        /// </summary>
        public bool RemoteGamesVisible
        {
            get => remoteGamesCheckEdit.Visible;
            set
            {
                remoteGamesCheckEdit.Visible = value;
                SetRowVisible(remoteSystemsEdit, value);
            }
        }

        /// <summary>
        /// Reads and sets only the systems list, not the checkbox above it.
        /// </summary>
        public bool RemoteGamesEnabled
        {
            get => remoteSystemsEdit.Enabled;
            set => remoteSystemsEdit.Enabled = value;
        }

        public bool ExcludePlayersWithoutExternalActivityVisible
        {
            get => excludePlayersCheckEdit.Visible;
            set => excludePlayersCheckEdit.Visible = value;
        }

        /// <summary>
        /// The getter reads only the panel; the setter hides or shows the panel and its caption
        /// through SetRowVisible.
        /// </summary>
        public bool NetOperationsRangeControlVisible
        {
            get => netOperationsRange.Panel.Visible;
            set => SetRowVisible(netOperationsRange.Panel, value);
        }

        public bool NumberOfHandsRangeVisible
        {
            get => numberOfHandsRange.Panel.Visible;
            set => SetRowVisible(numberOfHandsRange.Panel, value);
        }

        public bool NumberOfTournamentsRangeVisible
        {
            get => numberOfTournamentsRange.Panel.Visible;
            set => SetRowVisible(numberOfTournamentsRange.Panel, value);
        }

        public bool NumberOfRoundsRangeVisible
        {
            get => numberOfRoundsRange.Panel.Visible;
            set => SetRowVisible(numberOfRoundsRange.Panel, value);
        }

        public bool TotalBetVisible
        {
            get => totalBetRange.Panel.Visible;
            set => SetRowVisible(totalBetRange.Panel, value);
        }

        public bool TotalWinVisible
        {
            get => totalWinRange.Panel.Visible;
            set => SetRowVisible(totalWinRange.Panel, value);
        }

        public bool TotalRevenueVisible
        {
            get => totalRevenueRange.Panel.Visible;
            set => SetRowVisible(totalRevenueRange.Panel, value);
        }

        /// <summary>
        /// Range values go through RangeEdits, so text that is not a number reads as null. For
        /// example, "abc" or an empty box gives null.
        /// </summary>
        public decimal? NetOperationsNumericRangeFrom { get => netOperationsRange.DecimalFrom; set => netOperationsRange.DecimalFrom = value; }

        public decimal? NetOperationsNumericRangeTo { get => netOperationsRange.DecimalTo; set => netOperationsRange.DecimalTo = value; }

        public long? NumberOfHandsRangeFrom { get => numberOfHandsRange.LongFrom; set => numberOfHandsRange.LongFrom = value; }

        public long? NumberOfHandsRangeTo { get => numberOfHandsRange.LongTo; set => numberOfHandsRange.LongTo = value; }

        public long? NumberOfTournamentsRangeFrom { get => numberOfTournamentsRange.LongFrom; set => numberOfTournamentsRange.LongFrom = value; }

        public long? NumberOfTournamentsRangeTo { get => numberOfTournamentsRange.LongTo; set => numberOfTournamentsRange.LongTo = value; }

        /// <summary>
        /// These two read and write the number of rounds range.
        /// </summary>
        public long? NumberOfRoundsGamesRangeFrom { get => numberOfRoundsRange.LongFrom; set => numberOfRoundsRange.LongFrom = value; }

        public long? NumberOfRoundsGamesRangeTo { get => numberOfRoundsRange.LongTo; set => numberOfRoundsRange.LongTo = value; }

        public decimal? TotalBetNumericRangeFrom { get => totalBetRange.DecimalFrom; set => totalBetRange.DecimalFrom = value; }

        public decimal? TotalBetNumericRangeTo { get => totalBetRange.DecimalTo; set => totalBetRange.DecimalTo = value; }

        public decimal? TotalWinNumericRangeFrom { get => totalWinRange.DecimalFrom; set => totalWinRange.DecimalFrom = value; }

        public decimal? TotalWinNumericRangeTo { get => totalWinRange.DecimalTo; set => totalWinRange.DecimalTo = value; }

        public decimal? TotalRevenueNumericRangeFrom { get => totalRevenueRange.DecimalFrom; set => totalRevenueRange.DecimalFrom = value; }

        public decimal? TotalRevenueNumericRangeTo { get => totalRevenueRange.DecimalTo; set => totalRevenueRange.DecimalTo = value; }

        public long? NumberOfVisitsNumericRangeFrom { get => numberOfVisitsRange.LongFrom; set => numberOfVisitsRange.LongFrom = value; }

        public long? NumberOfVisitsNumericRangeTo { get => numberOfVisitsRange.LongTo; set => numberOfVisitsRange.LongTo = value; }

        /// <summary>
        /// The getter returns the keys of the checked items. The setter checks those loaded items
        /// whose key is in value, and a null value checks none. For example, with A, B and C
        /// loaded, setting {B, X} checks only B, and X is ignored.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> RemoteGames
        {
            get => remoteSystemsEdit.GetSelectedItems<ComboDictionaryItem<BLBaseGUID>>().Select(item => item.Key).ToList();
            set => remoteSystemsEdit.SetSelectedItems(remoteSystemItems.Where(item => value != null && value.Contains(item.Key)).ToList());
        }

        /// <summary>
        /// Unlike RemoteGames, the items are passed straight through with no lookup by key.
        /// </summary>
        public IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> ClientTypes
        {
            get => clientTypesEdit.GetSelectedItems<ComboDictionaryItem<BLBaseGUID>>();
            set => clientTypesEdit.SetSelectedItems(value);
        }

        /// <summary>
        /// Faces are selected as plain strings, the same strings given to AddFaces.
        /// </summary>
        public IReadOnlyList<string> SelectedFaces
        {
            get => facesEdit.GetSelectedItems<string>();
            set => facesEdit.SetSelectedItems(value);
        }

        /// <summary>
        /// RowCount++ yields the old count as the row index: the first call uses row 0 and leaves
        /// RowCount at 1.
        /// </summary>
        private void AddRow(string caption, Control control)
        {
            var row = layout.RowCount++;
            control.Dock = DockStyle.Fill;
            if (caption != null)
            {
                var label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
                // Dictionary.Add throws ArgumentException if the same control is added twice with
                // a caption.
                captions.Add(control, label);
                layout.Controls.Add(label, 0, row);
            }
            layout.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// A control without a caption, such as a checkbox row, only has its own visibility
        /// changed.
        /// </summary>
        private void SetRowVisible(Control control, bool visible)
        {
            control.Visible = visible;
            if (captions.TryGetValue(control, out var label))
            {
                label.Visible = visible;
            }
        }

        /// <summary>
        /// A from-to pair of text boxes; an empty or unreadable box stands for no bound.
        /// </summary>
        private class RangeEdits
        {
            /// <summary>
            /// Both boxes have a fixed width of 100 pixels, and a dash label sits between them.
            /// </summary>
            private readonly TextEdit fromEdit = new TextEdit { Width = 100 };
            private readonly TextEdit toEdit = new TextEdit { Width = 100 };

            public RangeEdits()
            {
                Panel = new FlowLayoutPanel { AutoSize = true };
                Panel.Controls.Add(fromEdit);
                Panel.Controls.Add(new Label { Text = "–", AutoSize = true });
                Panel.Controls.Add(toEdit);
            }

            public FlowLayoutPanel Panel { get; }

            /// <summary>
            /// Setting a long writes its current culture digits; reading parses the box again each
            /// time.
            /// </summary>
            public long? LongFrom { get => ParseLong(fromEdit); set => fromEdit.Text = value?.ToString(); }

            public long? LongTo { get => ParseLong(toEdit); set => toEdit.Text = value?.ToString(); }

            /// <summary>
            /// The value is written in the current culture so that ParseDecimal, which uses the
            /// same culture, reads it back. For example, 1234.5 shows as "1234,5" in a culture with
            /// a comma decimal separator and reads back as 1234.5.
            /// </summary>
            public decimal? DecimalFrom { get => ParseDecimal(fromEdit); set => fromEdit.Text = value?.ToString(CultureInfo.CurrentCulture); }

            public decimal? DecimalTo { get => ParseDecimal(toEdit); set => toEdit.Text = value?.ToString(CultureInfo.CurrentCulture); }

            /// <summary>
            /// long.TryParse uses the Integer style, so a leading sign and surrounding spaces are
            /// accepted. "1,000", a blank box or an out-of-range value gives null.
            /// </summary>
            private static long? ParseLong(TextEdit edit) => long.TryParse(edit.Text, out var value) ? value : (long?)null;

            /// <summary>
            /// The Number style also accepts group separators and a decimal point. For example, in
            /// an en-US culture "1,000.50" reads as 1000.50.
            /// </summary>
            private static decimal? ParseDecimal(TextEdit edit) =>
                decimal.TryParse(edit.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value) ? value : (decimal?)null;
        }
    }
}
