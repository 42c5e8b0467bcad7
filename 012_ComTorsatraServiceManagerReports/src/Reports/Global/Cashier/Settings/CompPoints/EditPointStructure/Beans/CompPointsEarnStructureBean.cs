/*
 * Base editable model of a comp-point earn structure: a name, a structure type, a default flag and
 * a list of decimal ranges, each paired with a value. rangesAndValues holds the committed ranges
 * used by CreateTransport and RangesAndValues, and rangesForEdit is a cloned working copy that
 * InitRangesForEdit must create before AddRange, RemoveRange, UpdateRange or Ranges are used;
 * UpdateRangesAfterEdit commits it. On the transport only each range's start and its value travel,
 * and each range's end is rebuilt on load from the next range's start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
	internal abstract class CompPointsEarnStructureBean : ITransportable<TCompPointsEarnStructure>, IBizObjectVerificator
	{
		protected const string RANGE_ERROR_FORMAT = "Point structure '{1}' has incorrect {0} range values. 'To' value must be greater than 'From' value.";
		protected const string FILTER_ERROR_FORMAT = "Filter '{0}' is empty for the point structure '{1}'.";

		/// <summary>
		/// One step of the four-decimal precision used by the rake ranges, so a range ending at To
		/// is followed by one starting at To + 0.0001 with no gap.
		/// </summary>
		private static readonly decimal RANGE_STEP = 0.0001m;

		private const string EMPTY_NAME_MESSAGE = "Point structure name can't be empty.";

		private const string NEW_STRUCTURE_NAME = "New point structure";
		private const string NO_STRUCTURE_NAME = "   * noname *";
		private readonly BLBaseGUID structureType;
		protected string name;
		private List<RangeAndValueBean> rangesForEdit;
		private List<RangeAndValueBean> rangesAndValues = new List<RangeAndValueBean>();

		protected CompPointsEarnStructureBean(BLBaseGUID structureType)
		{
			name = NEW_STRUCTURE_NAME;
			IsDefault = false;
			this.structureType = structureType;

			CreateNewRangesList();
		}

		protected CompPointsEarnStructureBean(TCompPointsEarnStructure transport)
		{
			IsDefault = transport.defaultStructure;
			name = transport.name;
			structureType = new BLBaseGUID(transport.structureType);

			CreateRangesList(transport.stakes);
		}

		private void CreateNewRangesList()
		{
			// A new structure starts with one range from 0.0001 with value 0; -1 in To marks a
			// range with no upper bound.
			BLDecimalRange newRange = new BLCompPointsEarnStructureRakeRange
				{
					From = 0.0001m,
					To = -1,
					AndMoreValue = -1,
					UseValueAndMoreToStringFormat = true
				};
			rangesAndValues.Add(new RangeAndValueBean(newRange, 0));
		}

		/// <summary>
		/// Assumes the transport entries are in ascending order of start. Example: starts 0.0001, 5
		/// and 10 give 0.0001–4.9999, 5–9.9999 and 10 onward; a null start on the next entry gives
		/// an end of 0.
		/// </summary>
		private void CreateRangesList(TDecimalRange[] rangesArray)
		{
			for (int i = 0; i < rangesArray.Length; i++)
			{
				decimal? to;
				if (i == rangesArray.Length - 1)
				{
					to = -1;
				}
				else
				{
					decimal toTemp = TLConverter.GetDecimalNullable(rangesArray[i + 1].high) ?? 0.0001m;
					to = toTemp - RANGE_STEP;
				}
				BLDecimalRange newRange = new BLCompPointsEarnStructureRakeRange
					{
						From = TLConverter.GetDecimalNullable(rangesArray[i].high) ?? 0.0001m,
						To = to,
						AndMoreValue = -1,
						UseValueAndMoreToStringFormat = true
					};

				// The value is read from the low field and the range start from high, matching how
				// PrepareRangesList writes them.
				decimal value = TLConverter.GetDecimal(rangesArray[i].low);
				rangesAndValues.Add(new RangeAndValueBean(newRange, value));
			}
		}

		private static TDecimalRange[] PrepareRangesList(IList<RangeAndValueBean> rangesAndValues)
		{
			TDecimalRange[] rangesArray = new TDecimalRange[rangesAndValues.Count];
			for (int i = 0; i < rangesAndValues.Count; i++)
			{
				rangesArray[i] = new TDecimalRange
			{
				high = TLConverter.PrepareDecimal(rangesAndValues[i].Range.From),
				low = TLConverter.PrepareDecimal(rangesAndValues[i].Value)
			};
			}

			return rangesArray;
		}

		/// <summary>
		/// Clones each committed entry so that edits to the working list leave rangesAndValues
		/// unchanged until UpdateRangesAfterEdit.
		/// </summary>
		public void InitRangesForEdit()
		{
			rangesForEdit= new List<RangeAndValueBean>();
			foreach(RangeAndValueBean range in rangesAndValues)
			{
				rangesForEdit.Add(range.Clone());
			}
		}

		public void UpdateRangesAfterEdit()
		{
			// Commits by sharing the working list itself, so edits made afterwards without another
			// InitRangesForEdit also change the committed ranges.
			rangesAndValues = rangesForEdit;
		}

		public BaseRange<decimal> AddRange()
		{
			const int length = 1;
			BaseRange<decimal> lastItem = GetLastRange();
			// Closes the current last range one unit past its start; for example, an open range
			// from 10 becomes 10–10.9999 and the new open range starts at 11.
			lastItem.To = lastItem.From + length - 0.0001m;
			BaseRange<decimal> newRange = new BLCompPointsEarnStructureRakeRange
			{
				From = lastItem.From + length,
				UseValueAndMoreToStringFormat = true
			};
			newRange.AndMoreValue = -1;
			newRange.To = -1;

			rangesForEdit.Single(range => range.Range.Equals(lastItem)).Range = lastItem;
			rangesForEdit.Add(new RangeAndValueBean(newRange, 0));
			return newRange;
		}

		public void RemoveRange(BaseRange<decimal> range)
		{
			List<BaseRange<decimal>> rangeItems = new List<BaseRange<decimal>>(rangesForEdit.Select(editRange => editRange.Range));
			rangeItems.Sort();
			// The loop stops before the last range, so the open-ended last range is never removed;
			// the following range takes over the removed start, so removing 5–9.9999 from 0.0001,
			// 5, 10 leaves the range from 10 starting at 5.
			for (int i = 0; i < rangeItems.Count - 1; i++)
			{
				if (rangeItems[i].Equals(range))
				{
					rangeItems[i + 1].From = range.From;
					// The index comes from the sorted copy, so it matches the working list only
					// when that list is kept in sorted order.
					rangesForEdit.RemoveAt(i);
					break;
				}
			}
		}

		private BaseRange<decimal> GetLastRange()
		{
			List<BaseRange<decimal>> rangeItems = new List<BaseRange<decimal>>(rangesForEdit.Select(range => range.Range));
			rangeItems.Sort();
			return rangeItems[rangeItems.Count - 1];
		}

		public void UpdateRange(int index, decimal to)
		{
			// Index follows the working list's own order and must be below the last position, so
			// that a next range exists.
			List<BaseRange<decimal>> rangeItems = new List<BaseRange<decimal>>(rangesForEdit.Select(range => range.Range));
			BaseRange<decimal> currentItem = rangeItems[index];
			BaseRange<decimal> nextItem = rangeItems[index + 1];
			if (to < currentItem.From)
			{
				MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_FROM_VALUE);
				return;
			}
			// A next range whose To is -1 is open-ended, so any end at or above the current start
			// is allowed before it.
			if (to >= nextItem.To && nextItem.To != -1)
			{
				MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_TO_VALUE);
				return;
			}
			rangesForEdit.Single(range => range.Range.Equals(currentItem)).Range.To = to;
			currentItem.To = to;
			// Example: current 5–9.9999 and next 10–14.9999 with to 7 give 5–7 and 7.0001–14.9999;
			// to 15 would be rejected.
			rangesForEdit.Single(range => range.Range.Equals(nextItem)).Range.From = currentItem.To + 0.0001m;
			nextItem.From = currentItem.To + 0.0001m;
		}

		public virtual TCompPointsEarnStructure CreateTransport()
		{
			TCompPointsEarnStructure transport = new TCompPointsEarnStructure
			{
				structureType = TLConverter.PrepareGuid(structureType),
				defaultStructure = IsDefault,
				name = TLConverter.PrepareString(name),
				stakes = PrepareRangesList(new List<RangeAndValueBean>(rangesAndValues))
			};

			return transport;
		}

		public virtual ICollection<string> Verify()
		{
			ICollection<string> result = new List<string>();
			if (StringUtils.IsTrimmedEmptyString(name))
			{
				result.Add(EMPTY_NAME_MESSAGE);
			}
			return result;
		}

		public ICollection<BaseRange<decimal>> Ranges
		{
			get { return rangesForEdit.Select(range => range.Range).ToList(); }
		}

		public IDictionary<BaseRange<decimal>, RangeAndValueBean> RangesAndValues
		{
			// Keys are the range objects, so ToDictionary throws if two committed ranges compare
			// equal.
			get { return rangesAndValues.ToDictionary(range => range.Range, range => range); }
		}

		public void SetRangesAndValues(ICollection<RangeAndValueBean> ranges)
		{
			rangesAndValues.Clear();
			foreach (RangeAndValueBean range in ranges)
			{
				rangesAndValues.Add(range);
			}
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Set only in the constructors; a new structure is never default.
		/// </summary>
		public bool IsDefault { get; }

		public override string ToString()
		{
			return !StringUtils.IsTrimmedEmptyString(name) ? name : NO_STRUCTURE_NAME;
		}
	}
}
