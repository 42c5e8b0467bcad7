#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Utils;

#endregion

namespace Com.Torsatra.ServiceManager.BizLogic
{
	/// <summary>
	///		Class representing a using decimal range where start and end values are inclusive.
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class BLDecimalPair : BasePair<decimal>
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="BasePair"/> class.
		/// </summary>
		public BLDecimalPair()
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="BasePair"/> class from serialized data.
		/// </summary>
		protected BLDecimalPair(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		/// <summary>
		///		Creates a new instance of a decimal range, which is usefull when cloning.
		/// </summary>
		/// <returns>A new range of type BLDecimalPair.</returns>
		protected override BasePair<decimal> CreateRange()
		{
			return new BLDecimalPair();
		}

		/// <summary>
		///		Gets or sets the start of this range.
		/// </summary>
		public override decimal? From
		{
			get => base.From;
			// Values are rounded on every assignment, so From and To never hold more than two
			// decimal places.
			set => base.From = Round(value);
		}

		/// <summary>
		///		Gets or sets the end of this range.
		/// </summary>
		public override decimal? To
		{
			get => base.To;
			set => base.To = Round(value);
		}

        /// <summary>
        /// AwayFromZero rounds 2.345 to 2.35 and -2.345 to -2.35, where the default banker's
        /// rounding gives 2.34. Null stays null.
        /// </summary>
        private static decimal? Round(decimal? value)
        {
			if (!value.HasValue)
			{
				return null;
			}
			// Round decimal value to 2 digits
			return Math.Round(value.Value, 2, MidpointRounding.AwayFromZero);
		}

        protected override string FormatValue(decimal value)
		{
			// "N" uses the current culture's group separator and default decimal digits, so the
			// text differs between cultures.
			return value.ToString("N");
		}
		public override String ToString()
		{
			return "[" + GetText(this.From) + " : " + GetText(this.To) + "]";
		}
	}
}
