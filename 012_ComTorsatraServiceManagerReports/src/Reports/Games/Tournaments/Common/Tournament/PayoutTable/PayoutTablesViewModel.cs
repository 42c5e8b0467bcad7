/*
 * Holds the payout tables a tournament setting can choose from and keeps the selection consistent
 * with the structure types currently allowed. SetPayoutStructureTypes must run before SetData,
 * because SetData looks up each table's type text in the dictionary it stores, and every type
 * check compares against PayoutStructureTypes. SetTimeLimited and SetFixedEnabled reselect when
 * the current choice is no longer allowed. The selection-changed command broadcasts a
 * PayoutTableChangedMessage and refreshes the three type flags. Create, edit and view go through
 * the navigation service, whose created and edited events feed rows back into Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
	internal class PayoutTablesViewModel : GuidSingleSelectionViewModel<PayoutTableItemViewModel>
	{
		private readonly IMessenger messenger;
		private readonly PokerPayoutTableNavigationService pokerPayoutTableNavigationService;

		private bool timeLimitedEnabled;

		private bool isCashByPlace;
		private bool isTicketByPrizePool;
		private bool isTicketForSurviving;
		private IDictionary<BLBaseGUID, string> payoutTableTypesDictionary;
		public PayoutTablesViewModel(IMessenger messenger, PokerPayoutTableNavigationService pokerPayoutTableNavigationService)
		{
			this.messenger = messenger;
			this.pokerPayoutTableNavigationService = pokerPayoutTableNavigationService;
			// These handlers receive every table created or edited through this service, not only
			// those this instance started; OnPayoutTableCreated compares the sender with this to
			// tell them apart.
			pokerPayoutTableNavigationService.PayoutTableCreated += OnPayoutTableCreated;
			pokerPayoutTableNavigationService.PayoutTableEdited += OnPayoutTableEdited;
			PayoutTableChangedCommand = new DelegateCommand(OnPayoutTableChanged);
			CreateEnabled = pokerPayoutTableNavigationService.CreateEnabled;
			EditEnabled = pokerPayoutTableNavigationService.EditEnabled;
			ViewEnabled = pokerPayoutTableNavigationService.ViewEnabled;
		}

		public ICommand PayoutTableChangedCommand { get; }

		public bool TimeLimitedEnabled
		{
			get { return timeLimitedEnabled; }
			private set { SetPropertyValue(ref timeLimitedEnabled, value); }
		}

		public bool IsCashByPlace
		{
			get { return isCashByPlace; }
			set { SetPropertyValue(ref isCashByPlace, value); }
		}

		public bool IsTicketByPrizePool
		{
			get { return isTicketByPrizePool; }
			set { SetPropertyValue(ref isTicketByPrizePool, value); }
		}

		public bool IsTicketForSurviving
		{
			get { return isTicketForSurviving; }
			set { SetPropertyValue(ref isTicketForSurviving, value); }
		}

		private bool fixedDisabled;

		public BLPayoutStructureTypes PayoutStructureTypes { get; private set; }

		public void SetPayoutStructureTypes(BLPayoutStructureTypes payoutStructureTypes, IDictionary<BLBaseGUID, string> payoutTableTypesDictionary)
		{
			PayoutStructureTypes = payoutStructureTypes;
			this.payoutTableTypesDictionary = payoutTableTypesDictionary;
		}

		private CreatablePayoutTableType creatablePayoutTableType;
		public void SetCreatablePayoutTableType(CreatablePayoutTableType type)
		{
			creatablePayoutTableType = type;
		}

		public void SetTimeLimited(bool timeLimitedEnabled)
		{
			TimeLimitedEnabled = timeLimitedEnabled;
			// IsTimeLimitedPayoutTable returns false for null, so an empty selection is caught
			// only by the first check. A selected time-limited table is replaced only when
			// time-limited tables have just been turned off.
			if (SelectedItem == null || (!timeLimitedEnabled && IsTimeLimitedPayoutTable(SelectedItem)))
			{
				SelectFirstAvailablePayoutTable();
			}
		}

		public void SetFixedEnabled(bool enabled)
		{
			FixedDisabled = !enabled;
			// The fallback here is the first cash-by-place table, not the general search used by
			// SetTimeLimited. Short-circuiting means IsFixedPayoutTable is only reached with a
			// non-null item.
			if (SelectedItem == null || (FixedDisabled && IsFixedPayoutTable(SelectedItem)))
			{
				SelectFirstAvailableCashByPlacePayoutTable();
			}
		}

		public void SelectFirstAvailableCashByPlacePayoutTable()
		{
			if (Items != null)
			{
				// FirstOrDefault leaves SelectedItem null when no table has this structure type.
				SelectedItem = Items.FirstOrDefault(payoutTable => payoutTable.StructureType.Equals(PayoutStructureTypes.CashByPlace));
			}
		}

		public void SelectFirstAvailableWindfallPayoutTable()
		{
			if (Items != null)
			{
				SelectedItem = Items.FirstOrDefault(payoutTable => payoutTable.StructureType.Equals(PayoutStructureTypes.Windfall));
			}
		}

		private void SelectFirstAvailablePayoutTable()
		{
			if (Items != null)
			{
				foreach (var payoutTable in Items)
				{
					// Example: with time-limited tables off and items [CashProportionalToChips,
					// TicketsByPrizePool, CashByPlace], the first is skipped as time-limited, the
					// second as fixed, and CashByPlace is selected.
					if (!TimeLimitedEnabled && IsTimeLimitedPayoutTable(payoutTable))
						continue;
					if (IsFixedPayoutTable(payoutTable))
						continue;

					SelectedItem = payoutTable;
					return;
				}
				// Reached only when no item qualifies, so a disallowed selection is cleared rather
				// than kept.
				SelectedItem = null;
			}
		}

		public bool IsTimeLimitedPayoutTable(PayoutTableItemViewModel payoutTable)
		{
			if (payoutTable == null)
			{
				return false;
			}
			BLBaseGUID structureType = payoutTable.StructureType;
			// TicketsForSurviving counts as time-limited here and also as fixed in
			// IsFixedPayoutTable, so both rules exclude it.
			return structureType.Equals(PayoutStructureTypes.CashProportionalToChips) || structureType.Equals(PayoutStructureTypes.TicketsForSurviving);
		}

		public bool IsFixedPayoutTable(PayoutTableItemViewModel payoutTable)
		{
			// Needs a non-null table, because StructureType is read directly with no null guard.
			BLBaseGUID structureType = payoutTable.StructureType;
			return structureType.Equals(PayoutStructureTypes.TicketsByPrizePool) || structureType.Equals(PayoutStructureTypes.TicketsForSurviving);
		}

		public bool FixedDisabled
		{
			get { return fixedDisabled; }
			private set { SetPropertyValue(ref fixedDisabled, value); }
		}

		public void SetData(IReadOnlyList<BLPayoutStructureItem> payoutTables)
		{
			// Each row's type text comes from the dictionary stored by SetPayoutStructureTypes.
			// The indexer throws KeyNotFoundException for a structure type missing from it.
			Items = new ObservableCollection<PayoutTableItemViewModel>(payoutTables.Select(payoutStructure =>
				new PayoutTableItemViewModel(payoutStructure.Name, payoutStructure.Guid,
					payoutTableTypesDictionary[payoutStructure.StructureType], payoutStructure.StructureType,
					payoutStructure.Editable)));
		}

		protected void ValidateSelectedItem()
		{
			Validate(nameof(SelectedItem));
		}

		private void OnPayoutTableChanged()
		{
			// Null when nothing is selected; the message is still sent, carrying null.
			BLBaseGUID structureType = SelectedItem?.StructureType;

			messenger.Send(new PayoutTableChangedMessage(structureType));

			IsCashByPlace = PayoutStructureTypes.CashByPlace.Equals(structureType);
			IsTicketByPrizePool = PayoutStructureTypes.TicketsByPrizePool.Equals(structureType);
			IsTicketForSurviving = PayoutStructureTypes.TicketsForSurviving.Equals(structureType);

			// Validation runs last, after the message is sent and the flags are refreshed.
			ValidateSelectedItem();
		}

		protected override void OnAdd()
		{
			pokerPayoutTableNavigationService.Add(this, creatablePayoutTableType);
		}

		protected override void OnEdit(PayoutTableItemViewModel item)
		{
			pokerPayoutTableNavigationService.Edit(item.StructureType, item.Key);
		}

		protected override void OnView(PayoutTableItemViewModel item)
		{
			pokerPayoutTableNavigationService.View(item.StructureType, item.Key);
		}

		private void OnPayoutTableCreated(object sender, bool isLoaded, BLPayoutTablesListItem payoutTable)
		{
			// Notifications with isLoaded false are ignored.
			if (!isLoaded)
				return;
			// The type text here comes from the list item itself, not from
			// payoutTableTypesDictionary. The last argument is true only when this instance
			// requested the creation.
			AddNewItem(new PayoutTableItemViewModel(payoutTable.Name, payoutTable.Guid.GetBase(), payoutTable.StructureType.GetCurrentItemText, payoutTable.StructureTypeId, payoutTable.Editable), this == sender);
		}

		private void OnPayoutTableEdited(bool isLoaded, BLPayoutTablesListItem payoutStructureItem)
		{
			if (!isLoaded)
				return;
			// The message that follows describes the current selection, whichever row was actually
			// edited.
			UpdateItem(payoutStructureItem.Guid, payoutStructureItem.Name, payoutStructureItem.Editable);
			if (SelectedItem != null)
				messenger?.Send(new PayoutTableEditedMessage(SelectedItem.StructureType, SelectedItem.Key));
		}
	}
}
