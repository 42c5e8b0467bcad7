/*
 * Wraps a list of strings so it can be built from, and turned back into, a TStrings transport
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
	internal class BLStrings : ITransportable<TStrings>
	{
		public BLStrings(IReadOnlyList<string> strings)
		{
			Strings = strings;
		}

		public BLStrings(TStrings transport, IServer server)
		{
			// The transport array is used directly as the list, without a copy.
			Strings = transport.strings;
		}

		public IReadOnlyList<string> Strings { get; }
		public TStrings CreateTransport()
		{
			var transport = new TStrings();
			// A null Strings list stays null in the transport.
			transport.strings = Strings?.ToArray();
			return transport;
		}
	}
}
