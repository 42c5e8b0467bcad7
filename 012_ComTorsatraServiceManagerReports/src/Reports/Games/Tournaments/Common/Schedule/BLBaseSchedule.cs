/*
 * Base for tournament schedules: it keeps the schedule type, time zone and start count and copies
 * them to and from the transport object. It implements IFormattable, and subclasses supply the
 * single-line and multi-line text. A null or empty format, or "S", gives the single-line form;
 * "M", optionally followed by a number, gives the multi-line form limited to that many lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
	abstract class BLBaseSchedule : IFormattable, IBizObjectVerificator, ITransportable<TBaseSchedule>
	{
		// Constants

		protected const int timesToShowInSingleLine = 3;

		// Properties

		public BLBaseGUID Type { get; }
		public DateTimeZone TimeZone { get; set; }
		public int StartsCount { get; set; }

		public override string ToString() => ToString("S");

		public string ToString(string format, IFormatProvider provider = null)
		{
			if (string.IsNullOrEmpty(format))
			{
				format = "S";
			}

			// Only the first character picks the form, and case is ignored; after 'S' the rest is
			// ignored too, so "s2" acts like "S".
			switch (format.ToUpperInvariant().First())
			{
				case 'S':
					return ToSingleLineString();
				case 'M':
					// The characters after 'M' become the line limit: "M3" gives 3, a plain "M"
					// gives no limit, and "Mx" throws FormatException.
					string maxLines = new string(format.Skip(1).ToArray());
					return string.IsNullOrEmpty(maxLines)
						? ToMultipleLineString(null)
						: int.TryParse(maxLines, out int lines)
							? ToMultipleLineString(lines)
							: throw new FormatException($"The {format} format string is not supported.");
				default:
					throw new FormatException($"The {format} format string is not supported.");
			}
		}

		// Constructors

		protected BLBaseSchedule(BLBaseGUID type)
		{
			Type = type;
		}

		protected BLBaseSchedule(TBaseSchedule transport)
		{
			Type = transport.type.GetBaseGUID();

			var timezoneProvider = DateTimeZoneProviders.Tzdb;
			// The zone id is looked up in the TZDB provider, and NodaTime throws for an id it
			// doesn't know.
			TimeZone = timezoneProvider[transport.timezone.id];

			StartsCount = transport.startsCount;
		}

		/// <summary>
		/// Subclasses call this from CreateTransport after setting their own fields on the
		/// transport object.
		/// </summary>
		protected void InitTransport(TBaseSchedule transport)
		{
			transport.type = Type.PrepareGuid();
			transport.timezone = new TTimezone{id = TimeZone.Id};
			transport.startsCount = StartsCount;
		}

		// Methods

		public ICollection<string> Verify()
		{
			return new List<string>();
		}

		public abstract TBaseSchedule CreateTransport();

		protected abstract string ToSingleLineString();
		protected abstract string ToMultipleLineString(int? maxLines);
	}
}
