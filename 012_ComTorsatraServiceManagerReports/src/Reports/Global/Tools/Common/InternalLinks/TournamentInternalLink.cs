using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
	/// <summary>
	/// Tournament link
	/// </summary>
	internal class TournamentInternalLink : InternalLink
	{
		/// <summary>
		/// Creates a new instance of <see cref="TournamentInternalLink"/>
		/// </summary>
		/// <param name="tournamentId">tournament id</param>
		/// <exception cref="ArgumentNullException"><paramref name="tournamentId"/> is <c>null</c></exception>
		public TournamentInternalLink(BLBaseGUID tournamentId) : base(InternalLinkType.Tournament)
		{
			// A tournament link always carries a non-null id. The transport converter calls
			// PrepareGuid on it without a check.
			TournamentId = tournamentId ?? throw new ArgumentNullException(nameof(tournamentId));
		}

		/// <summary>
		/// Tournament id
		/// </summary>
		public BLBaseGUID TournamentId { get; }
	}
}
