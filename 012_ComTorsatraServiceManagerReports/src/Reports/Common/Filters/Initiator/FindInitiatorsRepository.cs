/*
 * Runs the server search for initiators. A search filter is turned into its transport form and
 * sent as one asynchronous call. The reply's converter objects are then unwrapped into list items,
 * together with the server's record total.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
	[SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
	[SuppressMessage("ReSharper", "UnusedMember.Global")]
	internal class FindInitiatorsRepository : BaseRepository
	{
		public FindInitiatorsRepository(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Initiators whose names match the masks, at most filter.MaxCountRecord of them, with the
		/// server's total of matches.
		/// </summary>
		public async Task<ListCallResult<InitiatorListItem>> Find(InitiatorSearchFilter filter)
		{
			// Maps each InitiatorType enum value to an id, which PrepareGuid then turns into
			// transport form. The converter is built on each call from Constants.InitiatorTypes.
			var typeConverter = new InitiatorTypeEnumConverter(Constants.InitiatorTypes);
			var transport = new TInitiatorSearchFilter
			{
				masks = filter.Masks.ToArray(),
				types = filter.Types.Select(type => TLConverter.PrepareGuid(typeConverter.CreateId(type))).ToArray(),
				maxCountRecord = filter.MaxCountRecord
			};
			// The converter type tells the call how to build the reply objects, so the later cast
			// to InitiatorListItemTransportConverter depends on the two matching.
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_INITIATORS, server, new object[] { transport }, typeof(InitiatorListItemTransportConverter));
			// A reply that is not loaded yields the shared empty list rather than null or an
			// exception.
			return result.IsLoaded
				? new ListCallResult<InitiatorListItem>(result.Objects.Cast<InitiatorListItemTransportConverter>().Select(converter => converter.Value).ToList(), result.TotalRecords)
				: ListCallResult<InitiatorListItem>.EmptyList;
		}
	}
}
