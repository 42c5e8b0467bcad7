/*
 * Moves the top-players filter settings between a BLTopPlayersFilter and a TopPlayersFilterControl
 * view. Init copies the filter's choices and current values into the view. ChangeFilterType
 * updates the wording and the all-operations wallet selector to match the chosen filter type. Save
 * validates the view and copies its values back into the filter. The private properties below
 * forward straight to the view, so the view holds all the edited state while the presenter keeps
 * none of it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers
{
    internal class TopPlayersFilterPresenter
    {
        private readonly TopPlayersFilterControl view;
        private readonly BLTopPlayersFilter filter;
        private readonly ReportBySelectorGUIConverter converter;
        private readonly RequestedReportBean bean;

        /// <summary>
        /// The converter's own control is placed into the view here, at construction, so it is
        /// already in the view when Init sets converter.Value.
        /// </summary>
        public TopPlayersFilterPresenter(TopPlayersFilterControl view, BLTopPlayersFilter filter, ReportBySelectorGUIConverter converter
            , RequestedReportBean bean)
        {
            this.view = view;
            this.view.AddReportByControl(converter.Control);
            this.filter = filter;
            this.converter = converter;
            this.bean = bean;
        }

        public void Init()
        {
            // The include option is hidden when the bean does not report multiple general wallets;
            // in that case the IncludeAll value read back from the view decides which wallet id
            // Save uses.
            if (!bean.IsMultipleGeneralWallets)
                view.ShowInclude(false);

            view.AddFilterTypes((IDictionary<BLBaseGUID, string>)filter.FilterType.Dictionary);

            view.AddFaces(filter.Face.GroupedItems);
            view.AddWallets(filter.Wallet.Wallets);

            // Both wallet selectors start on the same stored wallet id. Save later keeps only one
            // of them, chosen by IncludeAll.
            AllOperationsWalletId = filter.Wallet.SelectedWalletId;
            OperationsWalletId = filter.Wallet.SelectedWalletId;

            FilterType = (BLBaseGUID)filter.FilterType.Selected;
            Players = filter.Players;
            IncludeAll = filter.IncludeAll;

            SelectedFaces = filter.Face.SelectedItems;

            // The report-by choice goes through the converter rather than the view, and Save reads
            // it back the same way.
            converter.Value = filter.ReportBy;
        }

        public void ChangeOperationsWallet()
        {
            view.EnableWallets();
        }

        /// <summary>
        /// Each private property reads and writes the view directly, so the values Save reads are
        /// whatever the user last left in the controls.
        /// </summary>
        private BLBaseGUID FilterType
        {
            get { return view.FilterType; }
            set { view.FilterType = value; }
        }

        private bool AllOperationsWalletsVisible
        {
            get { return view.AllOperationsWalletsVisible; }
            set { view.AllOperationsWalletsVisible = value; }
        }

        private BLBaseGUID AllOperationsWalletId
        {
            get { return view.AllOperationsWalletId; }
            set { view.AllOperationsWalletId = value; }
        }

        private BLBaseGUID OperationsWalletId
        {
            get { return view.OperationsWalletId; }
            set { view.OperationsWalletId = value; }
        }

        private string AllOperationsText
        {
            get { return view.AllOperationsText; }
            set { view.AllOperationsText = value; }
        }

        private string OperationsText
        {
            get { return view.OperationsText; }
            set { view.OperationsText = value; }
        }

        private bool IncludeAll
        {
            get { return view.IncludeAll; }
            set { view.IncludeAll = value; }
        }

        private int Players
        {
            get { return view.Players; }
            set { view.Players = value; }
        }

        private IReadOnlyList<string> SelectedFaces
        {
            get { return view.SelectedFaces; }
            set { view.SelectedFaces = value; }
        }

        /// <summary>
        /// Matches the selected type against the four types held in the bean. The two amount types
        /// show the all-operations wallet selector, because the all-operations total is converted
        /// to a chosen currency. The two count types hide it. Any other type throws a
        /// TorsatraException, so the filter-type list given to the view must contain only these
        /// four.
        /// </summary>
        public void ChangeFilterType()
        {
            var types = bean.TopPlayersFilterTypes;
            if (FilterType.Equals(types.DepositAmount))
            {
                OperationsText = "deposits made in selected currency only";
                AllOperationsText = "all deposits converted to selected currency";
                AllOperationsWalletsVisible = true;
                return;
            }
            if (FilterType.Equals(types.WithdrawalsAmount))
            {
                OperationsText = "withdrawals made in selected currency only";
                AllOperationsText = "all withdrawals converted to selected currency";
                AllOperationsWalletsVisible = true;
                return;
            }
            if (FilterType.Equals(types.DepositNumber))
            {
                OperationsText = "deposits made in selected currency only";
                AllOperationsText = "all deposits";
                AllOperationsWalletsVisible = false;
                return;
            }
            if (FilterType.Equals(types.WithdrawalsNumber))
            {
                OperationsText = "withdrawals made in selected currency only";
                AllOperationsText = "all withdrawals";
                AllOperationsWalletsVisible = false;
                return;
            }
            throw new TorsatraException("Unsupported top players report filterType: " + FilterType);
        }

        /// <summary>
        /// Returns false and leaves the filter untouched when validation fails. For example, with
        /// IncludeAll true, the filter receives IncludeAll = true and the AllOperationsWalletId,
        /// and OperationsWalletId is ignored.
        /// </summary>
        public bool Save()
        {
            if (!view.ValidateControls())
                return false;

            filter.FilterType.Selected = FilterType;
            if (IncludeAll)
            {
                filter.IncludeAll = true;
                filter.Wallet.SelectedWalletId = AllOperationsWalletId;
            }
            else
            {
                filter.IncludeAll = false;
                filter.Wallet.SelectedWalletId = OperationsWalletId;
            }
            filter.ReportBy = converter.Value;
            filter.Players = Players;
            filter.Face.SelectItems(SelectedFaces, false);
            return true;
        }
    }
}
