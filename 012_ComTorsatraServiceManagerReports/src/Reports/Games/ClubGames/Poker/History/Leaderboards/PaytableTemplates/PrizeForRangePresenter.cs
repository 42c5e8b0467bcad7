/*
 * Holds an editable, ordered list of prize rows for a leaderboard paytable, where each row pairs a
 * place range with its bonus-setting prizes. The constructor normalises the incoming rows and
 * hands itself to the view. It then starts an asynchronous-style load of bonus-setting data whose
 * completion handler pushes the rows and bean to the view. Afterwards, grid edits (insert, delete,
 * range change) go through ShiftRanges, which keeps every row's From equal to the previous row's
 * To plus one. Parse, format and validate methods convert between typed ranges and the text the
 * user types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
	/// <summary>
	/// Subclasses supply the parameterless AddRow; the protected AddRow(from, to) overload is what
	/// the constructor uses to fill gaps.
	/// </summary>
	abstract class PrizeForRangePresenter
	{
		readonly IPrizeForRangeView view;
		protected readonly IList<PrizeForRangeRecord> records;
		readonly BonusSettingsBean bean;

		public abstract void AddRow();

		protected PrizeForRangePresenter(IPrizeForRangeView view, IList<PrizeForRangeRecord> records, IServer server)
		{
			this.view = view;

			this.records = new List<PrizeForRangeRecord>();

			// Copies rows in order and inserts a prize-less filler row wherever two neighbours
			// leave a hole, e.g. 1–3 followed by 6–8 produces a filler 4–5 between them.
			foreach (var record in records)
			{
				if (this.records.Count > 0)
				{
					var lastPrevToRangeToValue = this.records.Last().Range.To;
					var currentRangeFromValue = record.Range.From;
					var expectedFrom = currentRangeFromValue - 1;

					if (lastPrevToRangeToValue < expectedFrom)
					{
						AddRow(this.records.Last().Range.To + 1, record.Range.From - 1);
					}
				}

				this.records.Add(record);
			}

			this.view.SetPresenter(this);

			this.bean = new BonusSettingsBean { BonusSettingsData = new BonusSettingsData(server) };
			var bonusSettingTypes = SessionDataCache.Instance[server].Constants.BonusSettingTypes;

			var prizeBonusSettingTypes = new List<BLBaseGUID>
			{
				bonusSettingTypes.FlatAmount,
				bonusSettingTypes.TicketToSettings,
				bonusSettingTypes.TicketToTournament,
				bonusSettingTypes.UpgradeCpLevel,
				bonusSettingTypes.FlatAmountProportionalToLbp,
				bonusSettingTypes.OfflinePrize,
				bonusSettingTypes.PrizePoolProportionalToLbp,
				bonusSettingTypes.PrizePoolEqually,
				bonusSettingTypes.IncludeToGroup,
				bonusSettingTypes.ExcludeFromGroup,
				bonusSettingTypes.RandomPrize,
			};

			var singleBonues = new SingleBonusSettingsActionLogic(bean, prizeBonusSettingTypes, server);
			// The handler is attached before Call so that it is already in place when loading
			// completes.
			singleBonues.AfterLoadData += AfterLoadData;
			// Prizes come only from the incoming rows; filler rows start with an empty prize list.
			var prizes = records.SelectMany(prize => prize.Prizes).ToList();
			singleBonues.Call(prizes);
		}

		public IList<PrizeForRangeRecord> Records
		{
			get { return this.records; }
		}

		public string RangeValueValidationError { get; protected set; }

		void AfterLoadData(bool enabled)
		{
			this.bean.BonusSettingsData.IsContestFinalPrize = true;

			this.view.SetRecords(this.records);
			this.view.SetBonusSettingBean(this.bean);
			// Subscribing only after the bean reaches the view means add/edit notifications are
			// forwarded only once the view holds the bean.
			this.bean.BonusSettingAdded += BonusSettingAdded;
			this.bean.BonusSettingEdited += BonusSettingEdited;
		}

		protected void AddRow(int? from, int? to)
		{
			var record = new PrizeForRangeRecord(CreateRange(from, to));
			this.records.Add(record);
		}

		static BLIntRangeFilter CreateRange(int? from)
		{
			return new BLIntRangeFilter(from, from, false);
		}

		/// <summary>
		/// A To of 0 is turned into null, which marks an open-ended range shown as "N and more".
		/// </summary>
		static BLIntRangeFilter CreateRange(int? from, int? to)
		{
			var range = new BLIntRangeFilter(from, to, false);
			if (range.To == 0)
				range.To = null;
			return range;
		}

		public void InsertRow(int rowHandle)
		{
			// rowHandle must be at least 1, since the new single-place row starts one above the
			// previous row's To; e.g. rows 1–3, 4–6 with an insert at 1 give 4–4, and ShiftRanges
			// then moves the old 4–6 to 5–7.
			PrizeForRangeRecord record = new PrizeForRangeRecord(CreateRange(this.records[rowHandle - 1].Range.To + 1));
			this.records.Insert(rowHandle, record);
			ShiftRanges();
		}

		public void OnRowsDeleted()
		{
			ShiftRanges();
		}

		void ShiftRanges()
		{
			// For each row after the first, moves From and To by the same distance so that From
			// becomes the previous To plus one and the width is kept; e.g. previous 1–3 and
			// current 6–8 give a distance of 2, so the current row becomes 4–6.
			for (int i = 1; i < this.records.Count; i++)
			{
				var currRange = this.records[i].Range;

				int? rangeDistance = currRange.From - this.records[i - 1].Range.To - 1;
				currRange.From -= rangeDistance;
				if (currRange.To != null)
				{
					currRange.To -= rangeDistance;
				}
			}
		}

		public virtual bool ValidateRangeValue(object value, int rowHandle)
		{
			var newRange = value as BLIntRangeFilter;
			if (newRange == null)
			{
				RangeValueValidationError = Resources.RANGE_VALUE_VALIDATION_SYNTAX_ERROR;
				return false;
			}

			// The From-not-above-To check is skipped only for an open-ended last row; elsewhere a
			// missing To counts as 0, so any positive From fails.
			if (rowHandle != (this.records.Count - 1) || newRange.To != null)
			{
				// 1-2 // not correct
				if (newRange.From > newRange.To.GetValueOrDefault())
				{
					RangeValueValidationError = Resources.RANGE_VALUE_VALIDATION_FROM_LOWER_THAN_TO;
					return false;
				}
			}

			// 1-2, 2-3
			if (rowHandle > 0)
			{
				// Ranges must strictly increase by their start, compared against the previous
				// row's From rather than its To, because RangeValueChanged later rewrites the
				// previous To.
				if (newRange.From <= this.records[rowHandle - 1].Range.From)
				{
					this.RangeValueValidationError = string.Format(Resources.RANGE_VALUE_VALIDATION_FROM_LOWER_THAN_PREVFROM,
						this.records[rowHandle - 1].Range.From);
					return false;
				}
			}
			return true;
		}

		public object ParseRangeValue(object value)
		{
			if (value == null || value is BLIntRangeFilter)
				return null;

			// Accepts "5" as a single-place range or "5-10" / "5–10" as a span, splitting on
			// hyphen or en dash. NumberStyles.Number allows group separators and surrounding
			// spaces, so formatted text such as "1,000 – 2,000" parses back. Other input, or input
			// that is already a range, yields null.
			var pieces = value.ToString().Split(new[] { '-', '–' }, StringSplitOptions.RemoveEmptyEntries);
			if (pieces.Length < 1 || pieces.Length > 2)
				return null;

			if (pieces.Length == 1)
			{
				int newValue;
				if (int.TryParse(pieces[0], NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
				{
					return CreateRange(newValue);
				}
			}
			else
			{
				int newValueFrom, newValueTo;
				if (int.TryParse(pieces[0], NumberStyles.Number, CultureInfo.CurrentCulture, out newValueFrom) &&
					int.TryParse(pieces[1], NumberStyles.Number, CultureInfo.CurrentCulture, out newValueTo))
				{
					return CreateRange(newValueFrom, newValueTo);
				}
			}


			return null;
		}

		public object FormatRangeValue(object value)
		{
			var range = value as BLIntRangeFilter;
			if (range == null)
			{
				return value;
			}

			// N0 uses the current culture, matching the culture used when parsing.
			if (range.From == range.To)
			{
				return $"{range.From:N0}";
			}

			if (range.To == null)
			{
				return $"{range.From:N0} and more";
			}

			return $"{range.From:N0} – {range.To:N0}";
		}

		/// <summary>
		/// Sets the previous row's To to the edited From minus one, then re-chains every later row
		/// from there.
		/// </summary>
		public void RangeValueChanged(int rowHandle)
		{
			// update the preceding row
			if (rowHandle > 0)
				this.records[rowHandle - 1].Range.To = this.records[rowHandle].Range.From - 1;
			ShiftRanges();
		}

		public void AddBonus(Control parentControl)
		{
			this.bean.Add?.Invoke(parentControl);
		}

		/// <summary>
		/// Shows or edits only the row's first prize, so the row must hold at least one.
		/// </summary>
		public void ViewBonus(int rowHandle, Control parentControl)
		{
			// only one bonus setting
			this.bean.View?.Invoke(this.records[rowHandle].Prizes.First(), parentControl);
		}

		public void EditBonus(int rowHandle, Control parentControl)
		{
			// only one bonus setting
			this.bean.Edit?.Invoke(this.records[rowHandle].Prizes.First(), parentControl);
		}

		public bool HasPrizes()
		{
			return this.records.SelectMany(record => record.Prizes).ToList().Count > 0;
		}

		void BonusSettingAdded(BLBaseBonusSetting bonusSetting)
		{
			this.view.BonusSettingAdded(bonusSetting);
		}

		void BonusSettingEdited(BLBaseBonusSetting bonusSetting)
		{
			this.view.BonusSettingEdited();
		}

		public void LoadBonusSettings(int rowHandle)
		{
			this.bean.Clear?.Invoke();
			// The cast works because Prizes is backed by a List, so the bean receives the row's
			// live list. Clear runs first so that no settings from a previously loaded row remain.
			this.bean.ReplaceBonusSettingsHack((List<BLBaseBonusSetting>)this.records[rowHandle].Prizes);
			this.bean.OnLoad?.Invoke(true);
		}

		public string BonusToString(object value)
		{
			var bonusSettings = value as IList<BLBaseBonusSetting>;
			// Returns null for anything that is not a non-empty list; several prizes become one
			// description per line.
			if (bonusSettings == null || bonusSettings.Count == 0)
			{
				return null;
			}
			if (bonusSettings.Count == 1)
			{
				return new BonusSettingDescription(bonusSettings.First(), this.bean.BonusSettingsData).ToString();
			}
			else
			{
				var descriptions = bonusSettings.Select(bonusSetting => new BonusSettingDescription(bonusSetting, this.bean.BonusSettingsData).ToString());
				return string.Join(Environment.NewLine, descriptions);
			}
		}
	}

	/// <summary>
	/// A row keeps its range mutable for in-place shifting, while prizes are added only through
	/// AddPrize and exposed read-only.
	/// </summary>
	class PrizeForRangeRecord
	{
		readonly List<BLBaseBonusSetting> prizes;

		public PrizeForRangeRecord(BLIntRangeFilter range)
		{
			this.Range = range;
			this.prizes = new List<BLBaseBonusSetting>();
		}

		public BLIntRangeFilter Range { get; set; }

		public void AddPrize(BLBaseBonusSetting bonusSetting)
		{
			this.prizes.Add(bonusSetting);
		}

		public IReadOnlyList<BLBaseBonusSetting> Prizes => this.prizes;
	}
}
