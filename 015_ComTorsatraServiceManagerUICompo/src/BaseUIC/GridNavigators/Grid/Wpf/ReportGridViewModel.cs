/*
 * Backs a DevExpress WPF report grid by building plain columns or visible-column bands and keeping
 * lists of total and group summary items. While rows are stored, SetValue records, for each
 * column, the distinct keys of its non-zero summable values. AddData and ClearData then rebuild
 * the total summaries of summable columns, giving one tagged item per recorded key and keeping the
 * summary type the column already had. The grid's custom summary command runs a Start, Calculate
 * and Finalize cycle over those tagged items. Users switch summary types through commands gated by
 * the column's property type, and the per-column types can be read out and restored by column
 * name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using DevExpress.Xpf.Data;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

using ColumnSummaryItemViewModel = Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary.ColumnSummaryItemViewModel;
using TotalSummaryArgs = Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary.Menu.TotalSummaryArgs;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem;


namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class ReportGridViewModel : BaseReportGridViewModel
	{
		/// <summary>
		/// Becomes true as soon as one initialized column allows merging; nothing in this class
		/// sets it back to false.
		/// </summary>
		private bool allowMerge;

		/// <summary>
		/// Maps a column name to the distinct keys of the non-zero summable values seen in its
		/// rows. Keys stay in first-seen order until GetSummableValueKeys sorts them, and ClearData
		/// empties the map.
		/// </summary>
		private readonly IDictionary<string, List<ISummableValueKey>> columnSummableValueKeys;

		/// <summary>
		/// Raised at the end of AddData, after the rows are added and the money summaries are
		/// rebuilt.
		/// </summary>
		public event Action DataAdded;

		public ReportGridViewModel(BaseReportData reportData, bool isSimple = false, bool isBanded = false) : base(reportData)
		{
			IsSimple = isSimple;
			columnSummableValueKeys = new Dictionary<string, List<ISummableValueKey>>();
			IsBanded = isBanded;

			// Bands is created only for banded grids and stays null otherwise, so callers must
			// check IsBanded before using it.
			if (isBanded)
				Bands = new ObservableCollection<BandViewModel>();

			TotalSummaryItems = new ObservableCollection<ColumnSummaryItemViewModel>();
			GroupSummaryItems = new ObservableCollection<ColumnSummaryItemViewModel>();
			CustomSummaryCommand = new DelegateCommand<RowSummaryArgs>(OnCustomSummaryCommand);
			// Both change commands share CanChangeSummary, which decides from the column's inner
			// property type.
			ChangeGroupSummaryCommand = new DelegateCommand<TotalSummaryArgs>(ChangeGroupSummary, CanChangeSummary);
			ChangeTotalSummaryCommand = new DelegateCommand<TotalSummaryArgs>(ChangeTotalSummary, CanChangeSummary);
		}

		public ICommand CustomSummaryCommand { get; }

		public ICommand ChangeGroupSummaryCommand { get; }

		public ICommand ChangeTotalSummaryCommand { get; }

		public ObservableCollection<BandViewModel> Bands { get; }

		public ObservableCollection<ColumnSummaryItemViewModel> GroupSummaryItems { get; }

		public ObservableCollection<ColumnSummaryItemViewModel> TotalSummaryItems { get; }

		public bool IsSimple { get; }

		public bool IsBanded { get; }

		public bool AllowMerge 
		{ 
			get => allowMerge; 
			private set => SetPropertyValue(ref allowMerge, value); 
		}

		private static SummaryItemType DefaultSummaryItemType => SummaryItemType.Sum;

		/// <summary>
		/// Handles the grid's custom summary cycle. Start creates an accumulator from the item's
		/// SummaryItemTag: a TotalSummaryItem for totals, or a GroupSummaryItem built from the type
		/// and the money comparer for groups. Calculate feeds each row's summable values into that
		/// accumulator, and Finalize lets it finish.
		/// </summary>
		private void OnCustomSummaryCommand(RowSummaryArgs args)
		{
			if (args.SummaryProcess == SummaryProcess.Start)
			{
				// A summary item without a SummaryItemTag gets no accumulator, so its later
				// Calculate and Finalize steps do nothing.
				if (!(((SummaryDefinition)args.SummaryItem)?.Tag is SummaryItemTag summaryItemTag))
					return;

				if (args.IsTotalSummary)
					args.TotalValue = new TotalSummaryItem(summaryItemTag);

				if (args.IsGroupSummary)
					args.TotalValue = new GroupSummaryItem(summaryItemTag.SummaryItemType, ReportData.MoneyComparer);
			}
			else if (args.SummaryProcess == SummaryProcess.Calculate)
			{
				if (!(args.TotalValue is ISummaryItem summaryItem))
					return;

				// Formatting and report-value wrappers are removed first, so the switch tests the
				// underlying object.
				var fieldValue = GetValue(args.FieldValue);

				switch (fieldValue)
				{
					case ISummableValuesContainer summableValuesContainer when summableValuesContainer.Values != null:
						foreach (var summableValue in summableValuesContainer.Values)
							Calculate(summaryItem, summableValue);

						break;

					case ISummableValueObject summableValueObject:
						Calculate(summaryItem, summableValueObject.SummableValue);
						break;

					case ISummableValue summableValue:
						Calculate(summaryItem, summableValue);
						break;
				}
			}
			else if (args.SummaryProcess == SummaryProcess.Finalize)
			{
				(args.TotalValue as ISummaryItem)?.DoFinalize();
			}
		}

		/// <summary>
		/// Zero money amounts are skipped here, and AddSummableValueKey skips them as well. A key
		/// whose amounts are all zero therefore gets no summary item of its own.
		/// </summary>
		private static void Calculate(ISummaryItem summary, ISummableValue value)
		{
			if (value is IMoney money && money.IsZero)
				return;

			summary.Calculate(value);
		}

		public override void Init()
		{
			if (IsBanded)
			{
				// bandIndex counts only the bands actually added. The first band gets 1 % 2 = 1,
				// so isOdd is false, and the second gets 2 % 2 = 0, so isOdd is true.
				int bandIndex = 0;

				foreach (var keyValuePair in ReportData.GetCategories())
				{
					var columns = keyValuePair.Value.Select(GetColumn).ToList();

					// Categories whose columns are all hidden produce no band and do not advance
					// bandIndex.
					if (columns.Any(columnViewModel => columnViewModel.Visible))
					{
						bandIndex++;

						bool isOdd = (bandIndex % 2) == 0;
						Bands.Add(new BandViewModel(keyValuePair.Key, columns, isOdd));
					}
				}
			}
			else
			{
				base.Init();
			}
		}

		protected override void Init(ColumnViewModel columnViewModel, PropDescWrapper propDescWrapper)
		{
			// Each column gets a default Sum group summary with no key when it is a summary group.
			// For total summaries, summable columns get money summaries and other columns get
			// whatever ColumnSummaryItemViewModel.Create returns. A null result adds nothing.
			base.Init(columnViewModel, propDescWrapper);

			if (columnViewModel.AllowMerge)
				AllowMerge = true;

			if (propDescWrapper.IsSummaryGroup)
				GroupSummaryItems.Add(new ColumnSummaryItemViewModel(propDescWrapper.Name, new SummaryItemTag(null, DefaultSummaryItemType)));

			if (propDescWrapper.AllowTotalSummary)
			{
				if (IsSummable(propDescWrapper))
					AddMoneySummaries(propDescWrapper, DefaultSummaryItemType);
				else
				{
					var columnSummaryItemViewModel = ColumnSummaryItemViewModel.Create(propDescWrapper);
					if (columnSummaryItemViewModel != null)
						TotalSummaryItems.Add(columnSummaryItemViewModel);
				}
			}
		}

		private void ChangeGroupSummary(TotalSummaryArgs totalSummaryArgs)
		{
			// Any existing group summaries for the column are removed first, so the column ends up
			// with exactly one group summary item.
			var fieldName = totalSummaryArgs.ColumnViewModel.Name;
			ClearTotalGroupSummaryItems(fieldName);

			SetGroupSummaryItem(fieldName, totalSummaryArgs.SummaryType);
		}

		private void SetGroupSummaryItem(string fieldName, SummaryItemType summaryItemType)
		{
			ClearTotalGroupSummaryItems(fieldName);

			// Summable columns get a tagged item, which the custom summary handler processes.
			// Other columns get an item that uses the built-in summary type directly.
			var columnSummaryItemViewModel = IsSummable(GetPropDescWrapper(fieldName))
				? new ColumnSummaryItemViewModel(fieldName, new SummaryItemTag(null, summaryItemType))
				: new ColumnSummaryItemViewModel(fieldName, summaryItemType);

			GroupSummaryItems.Add(columnSummaryItemViewModel);
		}

		private void ChangeTotalSummary(TotalSummaryArgs totalSummaryArgs)
		{
			var fieldName = totalSummaryArgs.ColumnViewModel.Name;

			SetTotalSummaryItems(fieldName, totalSummaryArgs.SummaryType);
		}

		/// <summary>
		/// Replaces every total item of the column. A summable column gets one item per recorded
		/// key, or a single null-key item when no keys are known.
		/// </summary>
		private void SetTotalSummaryItems(string fieldName, SummaryItemType summaryItemType)
		{
			ClearTotalSummaryItems(fieldName);

			var propDescWrapper = GetPropDescWrapper(fieldName);

			if (IsSummable(propDescWrapper))
				AddMoneySummaries(propDescWrapper, summaryItemType);
			else
				TotalSummaryItems.Add(new ColumnSummaryItemViewModel(fieldName, summaryItemType));
		}

		/// <summary>
		/// Returns false for null args. Sum allows value types other than DateTime and bool, plus
		/// NumericLinkValue and summable types. Average allows the same types except
		/// NumericLinkValue, and Min rejects single and multi selectors. Any other summary type is
		/// allowed. For example, Sum on an int column passes, while Sum on a DateTime column fails.
		/// </summary>
		private static bool CanChangeSummary(TotalSummaryArgs totalSummaryArgs)
		{
			if (totalSummaryArgs == null)
				return false;

			var propertyType = totalSummaryArgs.ColumnViewModel.PropDescWrapper.GetInnerProperty();

			switch (totalSummaryArgs.SummaryType)
			{
				case SummaryItemType.Sum:
					return IsSumAvailable(propertyType);

				case SummaryItemType.Average:
					return IsAvgAvailable(propertyType);

				case SummaryItemType.Min:
					return IsMinMaxAvailable(propertyType);

				default:
					return true;
			}
		}

		private static bool IsSumAvailable(Type propertyType)
		{
			if (propertyType == typeof(DateTime) || propertyType == typeof(bool))
				return false;

			return propertyType.IsValueType ||
					propertyType == typeof(NumericLinkValue) ||
					propertyType.IsSummable();
		}

		private static bool IsAvgAvailable(Type propertyType)
		{
			if (propertyType == typeof(DateTime) || propertyType == typeof(bool))
				return false;

			return propertyType.IsValueType || propertyType.IsSummable();
		}

		private static bool IsMinMaxAvailable(Type propertyType)
		{
			return !typeof(ISingleSelector).IsAssignableFrom(propertyType) && !typeof(IMultiSelector).IsAssignableFrom(propertyType);
		}

		public override void AddData(IReadOnlyList<BLBase> objects)
		{
			// The money summaries are rebuilt after the base has stored the rows, so keys recorded
			// during that step become summary items.
			base.AddData(objects);
			AddMoneySummaries();

			DataAdded?.Invoke();
		}

		/// <summary>
		/// For each summable column with total summaries, the type of its first existing item is
		/// kept, or Sum if it has none. All of its items are removed and then recreated per key.
		/// For example, one null-key Average item becomes two Average items tagged A and B after
		/// rows with keys A and B are loaded.
		/// </summary>
		private void AddMoneySummaries()
		{
			foreach (var propDescWrapper in ReportDescriptors)
			{
				if (propDescWrapper.AllowTotalSummary && IsSummable(propDescWrapper))
				{
					var summaryItemViewModels = FindSummaryItems(TotalSummaryItems, propDescWrapper.Name);

					var summaryItemType = SummaryItemType.Sum;

					if (summaryItemViewModels.Any())
						summaryItemType = summaryItemViewModels.First().SummaryItemTag.SummaryItemType;

					ClearSummaryItems(TotalSummaryItems, summaryItemViewModels);
					AddMoneySummaries(propDescWrapper, summaryItemType);
				}
			}
		}

		protected override void SetValue(IDictionary<string, object> row, string fieldName, object data)
		{
			// The base stores the value first, and keys are then collected from the unwrapped
			// value for later summary rebuilding.
			base.SetValue(row, fieldName, data);

			data = GetValue(data);

			switch (data)
			{
				case ISummableValue summableValue:
					AddSummableValueKey(fieldName, summableValue);
					break;

				case ISummableValuesContainer summableValueContainer when summableValueContainer.Values != null:
					foreach (var summableValue in summableValueContainer.Values)
						AddSummableValueKey(fieldName, summableValue);

					break;

				case ISummableValueObject summableValueObject:
					if (summableValueObject.SummableValue != null)
						AddSummableValueKey(fieldName, summableValueObject.SummableValue);
					break;
			}
		}

		/// <summary>
		/// The list is created on first use. Contains relies on the key's equality, so a key that
		/// appears in many rows is stored only once.
		/// </summary>
		private void AddSummableValueKey(string propertyName, ISummableValue value)
		{
			if (value is IMoney money && money.IsZero)
				return;

			List<ISummableValueKey> list;

			if (columnSummableValueKeys.TryGetValue(propertyName, out var keys))
				list = keys;
			else
			{
				list = new List<ISummableValueKey>();
				columnSummableValueKeys.Add(propertyName, list);
			}

			var summableValueKey = value.Key;

			if (!list.Contains(summableValueKey))
				list.Add(summableValueKey);
		}

		/// <summary>
		/// Returns null when the column has no recorded keys. Otherwise the list is sorted in place
		/// with the money comparer on each call, which fixes the order of the per-key summary
		/// items.
		/// </summary>
		private IReadOnlyList<ISummableValueKey> GetSummableValueKeys(string fieldName)
		{
			if (!columnSummableValueKeys.ContainsKey(fieldName))
				return null;

			var keys = columnSummableValueKeys[fieldName];
			keys.Sort(ReportData.MoneyComparer);

			return keys;
		}

		/// <summary>
		/// The results are copied into a list so that ClearSummaryItems can remove items from the
		/// source collection while iterating them.
		/// </summary>
		private static IReadOnlyList<ColumnSummaryItemViewModel> FindSummaryItems(ObservableCollection<ColumnSummaryItemViewModel> summaries, string fieldName) => summaries
			.Where(summaryItemViewModel => summaryItemViewModel.Name == fieldName).ToList();

		private static void ClearSummaryItems(ObservableCollection<ColumnSummaryItemViewModel> totalSummaryItems, string fieldName)
		{
			var summaryItems = FindSummaryItems(totalSummaryItems, fieldName);

			ClearSummaryItems(totalSummaryItems, summaryItems);
		}

		private static void ClearSummaryItems(ObservableCollection<ColumnSummaryItemViewModel> totalSummaryItems, IReadOnlyList<ColumnSummaryItemViewModel> summaryItems)
		{
			foreach (var summaryItemViewModel in summaryItems)
				totalSummaryItems.Remove(summaryItemViewModel);
		}

		private void ClearTotalSummaryItems(string fieldName)
		{
			ClearSummaryItems(TotalSummaryItems, fieldName);
		}

		private void ClearTotalGroupSummaryItems(string fieldName)
		{
			ClearSummaryItems(GroupSummaryItems, fieldName);
		}

		private void AddMoneySummaries(PropDescWrapper propDescWrapper, SummaryItemType summaryItemType)
		{
			var name = propDescWrapper.Name;
			var summableValueKeys = GetSummableValueKeys(name);

			if (summableValueKeys != null && summableValueKeys.Any())
			{
				foreach (var key in summableValueKeys)
					AddMoneySummary(name, key, summaryItemType);
			}
			else
			{
				AddMoneySummary(name, null, summaryItemType);
			}
		}

		private void AddMoneySummary(string name, ISummableValueKey summableValueKey, SummaryItemType summaryItemType)
		{
			// For SummaryItemType.None, the type is also passed as the item's own summary type
			// next to the tag. Otherwise only the tag carries it.
			var columnSummaryItemViewModel = summaryItemType != SummaryItemType.None
				? new ColumnSummaryItemViewModel(name, new SummaryItemTag(summableValueKey, summaryItemType))
				: new ColumnSummaryItemViewModel(name, summaryItemType, new SummaryItemTag(summableValueKey, summaryItemType));

			TotalSummaryItems.Add(columnSummaryItemViewModel);
		}

		/// <summary>
		/// Keys are cleared before AddMoneySummaries runs, so each summable total column falls back
		/// to a single null-key item that keeps its current type. Only after that does the base
		/// clear the rows.
		/// </summary>
		public override void ClearData()
		{
			columnSummableValueKeys.Clear();
			AddMoneySummaries();
			base.ClearData();
		}

		/// <summary>
		/// Clear removes all summary items, unlike ClearData, which keeps the columns' summary
		/// setup.
		/// </summary>
		public override void Clear()
		{
			TotalSummaryItems.Clear();
			GroupSummaryItems.Clear();

			base.Clear();
		}

		/// <summary>
		/// Returns null for an empty list. Each column name maps to one type, taken from the tag
		/// when present and otherwise from SummaryType. Single throws if one column's items carry
		/// different types.
		/// </summary>
		private static IReadOnlyDictionary<string, SummaryItemType> GetSummaryItemTypes(IReadOnlyList<ColumnSummaryItemViewModel> summaryItems)
		{
			if (!summaryItems.Any())
				return null;

			return summaryItems.GroupBy(summaryItemViewModel => summaryItemViewModel.Name)
				.ToDictionary(grouping => grouping.Key, grouping => grouping.Select(summaryItemViewModel => summaryItemViewModel.SummaryItemTag?.SummaryItemType ??
					summaryItemViewModel.SummaryType)
				.Distinct().Single());
		}

		public IReadOnlyDictionary<string, SummaryItemType> GetTotalSummaryItemTypes()
		{
			return GetSummaryItemTypes(TotalSummaryItems);
		}

		public IReadOnlyDictionary<string, SummaryItemType> GetGroupTotalSummaryItemTypes()
		{
			return GetSummaryItemTypes(GroupSummaryItems);
		}

		private IReadOnlyDictionary<string, SummaryItemType> CheckSummaryItemTypes(IReadOnlyDictionary<string, SummaryItemType> summaryItemTypes)
		{
			// Names not present in ReportDescriptorsDictionary are dropped. A null result when
			// nothing remains makes both setters return without changes.
			if (summaryItemTypes == null)
				return null;

			summaryItemTypes = summaryItemTypes.Where(pair => ReportDescriptorsDictionary.ContainsKey(pair.Key))
				.ToDictionary(pair => pair.Key, pair => pair.Value);

			if (!summaryItemTypes.Any())
				return null;

			return summaryItemTypes;
		}

		public void SetTotalSummaryItemTypes(IReadOnlyDictionary<string, SummaryItemType> summaryItemTypes)
		{
			summaryItemTypes = CheckSummaryItemTypes(summaryItemTypes);

			if (summaryItemTypes == null)
				return;

			foreach (var keyValuePair in summaryItemTypes)
				SetTotalSummaryItems(keyValuePair.Key, keyValuePair.Value);
		}

		public void SetGroupTotalSummaryItemTypes(IReadOnlyDictionary<string, SummaryItemType> summaryItemTypes)
		{
			summaryItemTypes = CheckSummaryItemTypes(summaryItemTypes);

			if (summaryItemTypes == null)
				return;

			foreach (var keyValuePair in summaryItemTypes)
				SetGroupSummaryItem(keyValuePair.Key, keyValuePair.Value);
		}

		private static bool IsSummable(PropDescWrapper propDescWrapper) => propDescWrapper.GetInnerProperty().IsSummable();

		/// <summary>
		/// The value is unwrapped from its formatting wrapper first and then from IReportValue. Any
		/// other value is returned as it is.
		/// </summary>
		private static object GetValue(object value)
		{
			value = FormattedObjectUtils.GetValue(value);

			if (value is IReportValue reportValue)
				return reportValue.Value;

			return value;
		}
	}
}
