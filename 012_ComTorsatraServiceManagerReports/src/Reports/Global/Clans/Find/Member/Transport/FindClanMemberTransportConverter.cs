/*
 * Maps the member search between its business types and its transport types. The args extension
 * prepares the clan guid and login mask for TSearchClanMembersArgs. The result converter turns
 * each TFoundClanMember into a FoundClanMember through Create and wraps them with the total count.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.Transport
{
	internal static class FindClanMemberArgsTransportConverter
	{
		public static TSearchClanMembersArgs ConvertToTransport(this FindClanMemberArgs args)
		{
			return new TSearchClanMembersArgs
			{				
				clanId = TLConverter.PrepareGuid(args.ClanId),
				loginMask = TLConverter.PrepareString(args.LoginMask)
			};
		}
	}

	internal class FindClanMemberResultTransportConverter
	{
		private FindClanMemberResultTransportConverter(TSearchClanMembersResult transport, IServer server)
		{
			// A null members array gives a null list here, which FindClanMemberResult turns into
			// an empty one.
			Result = new FindClanMemberResult(
				transport.members?
					.Select(member => FoundClanMemberTransportConverter.Create(member))
					.ToList(),
				transport.totalCount);
		}

		public FindClanMemberResult Result { get; }
	}

	internal static class FoundClanMemberTransportConverter
	{
		public static FoundClanMember Create(this TFoundClanMember transport)
		{
			return new FoundClanMember(
				transport.guid.GetBaseGUID(),
				transport.shortId,
				transport.login,
				TLConverter.GetMoney(transport.balance, false));
		}
	}
}
