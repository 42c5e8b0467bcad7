/*
 * Custom formatter that renders a TimeSpan as minutes and seconds, and returns null for any other
 * argument.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	public class LevelLengthFormatProvider : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (!(arg is TimeSpan timeSpan))
			{
				return null;
			}

			var str = new List<string>();

			var minutes = timeSpan.ToTotalMinutes();
			if (minutes > 0)
			{
				str.Add($"{minutes} m");
			}

			var seconds = timeSpan.Seconds;
			// Seconds are shown when they are nonzero or when there are no minutes. A zero span
			// gives "0 s", and a span of whole minutes shows only the minutes part.
			if (seconds > 0 || minutes == 0)
			{
				str.Add($"{seconds} s");
			}

			return string.Join(" ", str);
		}
	}
}
