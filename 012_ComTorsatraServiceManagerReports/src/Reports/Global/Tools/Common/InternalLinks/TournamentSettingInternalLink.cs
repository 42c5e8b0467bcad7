using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
	/// <summary>
	/// Tournament setting link
	/// </summary>
	internal class TournamentSettingInternalLink : InternalLink
	{
		/// <summary>
		/// Creates a new instance of <see cref="TournamentSettingInternalLink"/>
		/// </summary>
		/// <param name="tournamentSettingId">tournament setting id</param>
		/// <exception cref="ArgumentNullException"><paramref name="tournamentSettingId"/> is <c>null</c></exception>
		public TournamentSettingInternalLink(BLBaseGUID tournamentSettingId) : base(InternalLinkType.TournamentSetting)
		{
			// A setting link always carries a non-null id. The transport converter and the data
			// service use it without checking for null.
			TournamentSettingId = tournamentSettingId ?? throw new ArgumentNullException(nameof(tournamentSettingId));
		}

		/// <summary>
		/// Tournament setting id
		/// </summary>
		public BLBaseGUID TournamentSettingId { get; }
	}
}
