/*
 * Holds an alias condition as either an is-set flag or a mask. Each setter clears the other field,
 * so at most one of them is non-null.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[Serializable]
	public class BLAliasFilterValue
	{
		public BLAliasFilterValue()
		{
		}
		
		public bool? AliasIsSet { get; private set; }

		public string AliasMask { get; private set; }

		public void SetIsSet(bool isSet)
		{
			AliasIsSet = isSet;
			AliasMask = null;
		}

		public void SetMask(string mask)
		{
			AliasMask = mask;
			AliasIsSet = null;
		}

		/// <summary>
		/// Copies the flag directly and passes the mask through PrepareString.
		/// </summary>
		public TAliasFilterValue CreateTransport()
		{
			return new TAliasFilterValue
			{
				aliasIsSet = AliasIsSet,
				aliasMask = TLConverter.PrepareString(AliasMask),
			};
		}
	}
}
