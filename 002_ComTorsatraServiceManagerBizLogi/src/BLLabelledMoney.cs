/*
 * Pairs an optional amount with a text label, and defines a range of such values that converts to
 * and from BLDecimalRange.
 */
namespace Com.Torsatra.ServiceManager.BizLogic {
	public struct LabelledMoney {
		/// <summary>
		/// The label defaults to an empty string rather than null.
		/// </summary>
		public LabelledMoney(decimal? money) : this() {
			Money = money;
			Label = string.Empty;
		}
		public LabelledMoney(decimal? money, string label)
			: this() 
        {
			Money = money;
			Label = label;
		}

		public decimal? Money { get; }

		public string Label { get; }
	}

	public class LabelledMoneyRange : BaseRange<LabelledMoney> {
		protected override BasePair<LabelledMoney> CreateRange() {
			return new LabelledMoneyRange();
		}

		public LabelledMoneyRange() {
		}

		/// <summary>
		/// Builds both bounds from a new BLDecimalRange and gives each bound the same label.
		/// </summary>
		public LabelledMoneyRange(string label)
			: this(new BLDecimalRange(), label) { 
		}
		public LabelledMoneyRange(LabelledMoney? from, LabelledMoney? to)
			: base(from, to) {
		}

		public LabelledMoneyRange(BLDecimalRange range, string label)
			: this(new LabelledMoney(range.From, label), new LabelledMoney(range.To, label)){
        }

		public LabelledMoneyRange(BLDecimalRange range)
			: this(range, string.Empty){
        }

		public BLDecimalRange ToDecimalRange() {
			var range = new BLDecimalRange();
			// The null-conditional yields null for a missing bound, so a null LabelledMoney
			// becomes a null decimal.
			range.From = From?.Money;
			range.To = To?.Money;

			return range;
		}

		protected override string FormatValue(LabelledMoney value) {
			// A null Money prints as an empty string, because Nullable<T>.ToString returns "" when
			// there is no value.
			return value.Money.ToString();
		}
	}
}
