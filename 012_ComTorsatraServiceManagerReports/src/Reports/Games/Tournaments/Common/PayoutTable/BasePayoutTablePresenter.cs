/*
 * Drives a payout table editing window through an IPayoutTableView. Create builds a new table from
 * the subclass, Edit loads one by id, and both end in the view's OnLoad. Save takes the name from
 * the view, verifies the table, then asks the repository to create or update it according to the
 * stored operation type; the result reaches the view's OnSave and the AfterSave event. Copy lists
 * tables of the same structure type, shows a selection form, loads the chosen table and copies its
 * content into the current one. Repository results arrive through HandledContinueWith
 * continuations, and the view moves them onto the form thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    abstract class BasePayoutTablePresenter
    {
        protected readonly IServer server;
        private BLBasePayoutTable payoutTable;
        private readonly BasePayoutTableRepository payoutTableRepository;
        private OperationType operationType;
        protected readonly IPayoutTableView payoutTableView;

        protected BasePayoutTablePresenter(IPayoutTableView payoutTableView, BasePayoutTableRepository payoutTableRepository, IServer server)
        {
            this.payoutTableView = payoutTableView;
            // Gives the view a route back, which it uses to forward the loaded copy list to the
            // presenter.
            this.payoutTableView.SetPresenter(this);
            this.payoutTableRepository = payoutTableRepository;
            this.server = server;
        }

        /// <summary>
        /// Used only by Create; Edit gets its table from the repository.
        /// </summary>
        protected abstract BLBasePayoutTable CreatePayoutTable();

        public event Action<bool, BLPayoutTablesListItem> AfterSave;

        public void Copy()
        {
            // Needs payoutTable already set by Create or a successful Edit load, because its
            // StructureTypeId selects the list.
            TaskExtensions.HandledContinueWith(payoutTableRepository.GetPayoutTableItemsByTypes(new[] { payoutTable.StructureTypeId }), OnLoadPayoutTables);
        }

        private void OnLoadPayoutTables(DictionaryServiceResult<BLPayoutStructureItem> result)
        {
            IDictionary<BLBaseGUID, string> payoutTables = null;
            if (result.IsLoaded)
            {
                var items = result.Objects;
                payoutTables = new Dictionary<BLBaseGUID, string>(items.Count);
                foreach (var item in items)
                {
                    // Keeps only tables of the current table's structure type; a repeated Guid
                    // would make Dictionary.Add throw ArgumentException.
                    if (item.StructureType.Equals(payoutTable.StructureTypeId))
                    {
                        BLBaseGUID GUID = item.Guid;
                        payoutTables.Add(GUID, item.Name);
                    }
                }
            }
            // payoutTables stays null when loading failed; the view calls back into
            // OnLoadPayoutTables on the form thread.
            payoutTableView.OnLoadPayoutTables(result.IsLoaded, payoutTables);
        }

        public void OnLoadPayoutTables(bool isLoaded, IDictionary<BLBaseGUID, string> payoutTables)
        {
            // The short-circuit keeps the null dictionary of a failed load from being read; an
            // empty list also shows the error and no selection form.
            if (!isLoaded || payoutTables.Count == 0)
            {
                MessageHelper.ShowErrorMessage(Resources.ERROR_CANT_LOAD_PAYOUT_TABLES);
                return;
            }
            SelectForm select = new SelectForm
            {
                Text = @"Payout Tables"
            };
            // The form raises Save with the item the user picked, which starts loading that table.
            select.Save += SelectPayoutTable;
            var items = ComboHelper.CreateComboDictionaryItems<BLBaseGUID, string>(payoutTables);
            select.AddItems(items.Items.ToList());
            select.Show(payoutTableView.Form);
        }

        private void SelectPayoutTable(object item)
        {
            BLBaseGUID key = ((ComboDictionaryItem<BLBaseGUID>)item).Key;
            LoadPayoutTable(key, LoadSelectedPayoutTableCompleted);
        }

        private void LoadSelectedPayoutTableCompleted(AsyncCallEventArgs args)
        {
            if (args.IsLoaded)
            {
                // Content is copied into the existing table object instead of replacing it, so
                // saving still creates or updates the table being edited.
                args.Objects.Cast<BLBasePayoutTable>().First().CopyContentTo(payoutTable);
                // Refreshes the view without going through OnLoad, so the window title is not
                // appended to again.
                payoutTableView.Init(payoutTable);
            }
        }

        public void Create()
        {
            operationType = OperationType.Create;
            payoutTable = CreatePayoutTable();
            Init();
            payoutTableView.OnLoad(true, payoutTable);
        }

        public void Edit(BLBaseGUID tableId)
        {
            operationType = OperationType.Edit;
            // Init runs before the load starts; if the load fails payoutTable keeps its earlier
            // value and the view ignores the unsuccessful OnLoad.
            Init();

            LoadPayoutTable(tableId, LoadPayoutTableCompleted);
        }

        private void LoadPayoutTable(BLBaseGUID tableId, Action<AsyncCallEventArgs> callHandler)
        {
            TaskExtensions.HandledContinueWith(payoutTableRepository.GetPayoutTableById(tableId), callHandler);
        }

        private void LoadPayoutTableCompleted(AsyncCallEventArgs args)
        {
            if (args.IsLoaded)
            {
                payoutTable = args.Objects.Cast<BLBasePayoutTable>().First();
            }

            payoutTableView.OnLoad(args.IsLoaded, payoutTable);
        }

        private void CreateNewPayoutTable()
        {
            TaskExtensions.HandledContinueWith(payoutTableRepository.CreatePayoutTable(payoutTable), SaveCompleted);
        }

        private void UpdatePayoutTable()
        {
            TaskExtensions.HandledContinueWith(payoutTableRepository.UpdatePayoutTable(payoutTable), SaveCompleted);
        }

        /// <summary>
        /// Returns true as soon as the request is started; the real outcome arrives later in
        /// SaveCompleted.
        /// </summary>
        public virtual bool Save()
        {
            // The name is taken from the view before verifying, so Verify checks what the user
            // typed.
            payoutTable.Name = payoutTableView.Name;
            ICollection<string> validationErrors = payoutTable.Verify();
            if (validationErrors.Any())
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(validationErrors));
                return false;
            }

            switch (operationType)
            {
                case OperationType.Create:
                    CreateNewPayoutTable();
                    break;
                case OperationType.Edit:
                    UpdatePayoutTable();
                    break;
                default:
                    // Any operation type other than Create or Edit throws here, after verification
                    // has passed.
                    throw new TorsatraException(string.Format("Unsupported operation type: {0}", operationType));
            }
            return true;
        }

        private void SaveCompleted(AsyncCallEventArgs eventArgs)
        {
            bool isLoaded = eventArgs.IsLoaded;
            BLPayoutTablesListItem savedItem = null;
            // savedItem stays null when saving failed or the result reports no changed objects.
            if (isLoaded && eventArgs.ChangedObjects.Any())
            {
                savedItem = eventArgs.ChangedObjects.Cast<BLPayoutTablesListItem>().First();
            }
            payoutTableView.OnSave(isLoaded);
            if (AfterSave != null)
            {
                // Dispatcher.Invoke runs the handlers synchronously on the WPF UI thread,
                // whichever thread the continuation is on.
                Application.Current.Dispatcher.Invoke(AfterSave, isLoaded, savedItem);
            }
        }

        public void Show()
        {
            payoutTableView.Show();
        }

        /// <summary>
        /// Hook for subclasses, called before the view is loaded by both Create and Edit.
        /// </summary>
        protected virtual void Init()
        {

        }
    }
}
