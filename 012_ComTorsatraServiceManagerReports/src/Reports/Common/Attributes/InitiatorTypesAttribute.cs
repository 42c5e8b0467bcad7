/*
 * Attribute for properties only that carries a non-empty list of InitiatorType values. A null or
 * empty argument list makes the constructor throw a TorsatraException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class InitiatorTypesAttribute : Attribute
	{
		public InitiatorTypesAttribute(params InitiatorType[] initiatorTypes)
		{
			if (initiatorTypes == null || !initiatorTypes.Any())
			{
				throw new TorsatraException($"{nameof(initiatorTypes)} cant be null or empty");
			}

			// The params array is stored as given, not copied.
			InitiatorTypes = initiatorTypes;
		}

		public IReadOnlyList<InitiatorType> InitiatorTypes { get; }
	}
}
