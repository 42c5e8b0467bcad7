/*
 * Serializable holder for the chosen initiators. Its Clone builds a new array of cloned elements,
 * so the copy shares no filter objects, and a null array stays null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
	[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
	[Serializable]
	public class InitiatorFilters : ICloneable
	{
		public InitiatorFilter[] Initiators { get; set; }

		public object Clone()
		{
			return new InitiatorFilters
			{
				Initiators = Initiators?.Select(initiatorFilter => (InitiatorFilter) initiatorFilter.Clone()).ToArray()
			};
		}
	}
}
