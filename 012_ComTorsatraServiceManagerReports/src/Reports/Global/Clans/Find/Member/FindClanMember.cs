/*
 * Searches one clan's members by login mask and hands back matches with the server's total count.
 * FindClanMemberService packs its fixed clan id and the caller's mask into FindClanMemberArgs,
 * awaits the repository's FindClanMembers call, and turns a loaded result into a FindObjects list
 * of FoundClanMember. The OnFound event hears the outcome before Find returns.
 * FindClanMemberResult keeps its own copy of a member list with a total count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member
{
	internal class FindClanMemberArgs
	{
		public FindClanMemberArgs(BLBaseGUID clanId, string loginMask)
		{
			ClanId = clanId;
			LoginMask = loginMask;
		}

		public BLBaseGUID ClanId { get; set; }
		public string LoginMask { get; set; }
	}

	internal class FindClanMemberResult
	{
		private readonly List<FoundClanMember> members;

		public FindClanMemberResult(IReadOnlyList<FoundClanMember> members, int totalCount)
		{
			// The list is always created, so Members never returns null; null or empty input
			// leaves it empty, and the copy keeps later changes to the caller's list from showing
			// through.
			this.members = new List<FoundClanMember>();
			if (members != null && members.Any())
			{
				this.members.AddRange(members);
			}
			TotalCount = totalCount;
		}

		public IReadOnlyList<FoundClanMember> Members => members.AsReadOnly();
		public int TotalCount { get; }
	}

	internal class FindClanMemberService : IFindSingleObjectService<FoundClanMember>
	{
		private readonly BLBaseGUID clanId;
		private readonly ClansRepository repository;
		public event Action<bool, int, IReadOnlyList<FoundClanMember>> OnFound;

		public FindClanMemberService(BLBaseGUID clanId, ClansRepository repository)
		{
			this.clanId = clanId;
			this.repository = repository;
		}

		public async Task<FindObjects<FoundClanMember>> Find(string mask)
		{
			var args = new FindClanMemberArgs(clanId, mask);
			AsyncCallEventArgs result = await repository.FindClanMembers(args);

			if (result.IsLoaded)
			{
				var members = result.Objects.Cast<FoundClanMember>().ToList();
				int totalCount = (int)result.TotalRecords;
				// Listeners are told of a success before the caller gets the result back.
				OnFound?.Invoke(true, totalCount, members);

				return new FindObjects<FoundClanMember>(members, totalCount);
			}

			// When the call did not load, listeners get false, 0 and null, and the caller gets an
			// empty FindObjects.
			OnFound?.Invoke(false, 0, null);
			return new FindObjects<FoundClanMember>();
		}
	}

	internal class FoundClanMember : Entity
	{
		public FoundClanMember(BLBaseGUID id, int shortId, string login, Money balance) : 
			base(id)
		{
			ShortId = shortId;
			Login = login;
			Balance = balance;
		}
		public int ShortId { get; }
		public string Login { get; }
		public Money Balance { get; }
	}
}
