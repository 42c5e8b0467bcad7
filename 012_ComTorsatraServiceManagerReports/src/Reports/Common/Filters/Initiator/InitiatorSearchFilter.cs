/*
 * Validated input for an initiator search. Masks and types are kept as given, and the record limit
 * is fixed rather than chosen by the caller.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
	public class InitiatorSearchFilter
	{
		/// <summary>
		/// Both masks and types must be non-null and non-empty, or TorsatraException is thrown.
		/// MaxCountRecord is always 50.
		/// </summary>
		public InitiatorSearchFilter(IReadOnlyList<string> masks, IReadOnlyList<InitiatorType> types)
		{
			// Masks are checked before Types, so when both are empty the masks message is the one
			// thrown. Masks is assigned before the types check, but in that case the object is
			// never returned.
			if (masks == null || !masks.Any())
			{
				throw new TorsatraException("masks cant be empty");
			}

			Masks = masks;

			if (types == null || !types.Any())
			{
				throw new TorsatraException("types cant be null or empty");
			}

			Types = types;

			MaxCountRecord = 50;
		}

		public IReadOnlyList<string> Masks { get; }

		public IReadOnlyList<InitiatorType> Types { get; }

		public int MaxCountRecord { get; }
	}
}
