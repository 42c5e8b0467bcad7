/*
 * Read-only "Personal info" section for one player of a suspicious hand. It copies the nickname
 * link, IPs, groups, net, pocket cards and position from a SuspiciousPokerHandGamerInfo and adds a
 * player type label supplied by the caller. NewPlayer and CardsCombinations of the source are not
 * copied. GetOrderProperties sets a display order that differs from the declaration order, with
 * groups before IPs and net last.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class SuspiciousPokerHandGamerInfoReport : BLReportBase
	{
		public SuspiciousPokerHandGamerInfoReport( string playerType, SuspiciousPokerHandGamerInfo suspiciousPokerHandGamer )
			: base( suspiciousPokerHandGamer.Server )
		{
			PlayerType = playerType;
			NickName = suspiciousPokerHandGamer.NickName;
			Ips = suspiciousPokerHandGamer.Ips;
			PlayerGroups = suspiciousPokerHandGamer.PlayerGroups;
			Net = suspiciousPokerHandGamer.Net;
			PocketCards = suspiciousPokerHandGamer.PocketCards;
			Position = suspiciousPokerHandGamer.Position;
		}

		protected SuspiciousPokerHandGamerInfoReport()
		{
		}

		/// <summary>
		/// Shown with an empty header text; the value is whatever playerType the caller passes.
		/// </summary>
		[DisplayText( "" )]
		public string PlayerType { get; }
		
		[DisplayText( "Nickname" )]
		public PlayerNotesGamerExplorerLink NickName { get; }

		[DisplayText( "IPs" )]
		public GamerIps Ips { get; }
		
		[DisplayText( "Groups" )]
		public BLPlayerGroupsInfo PlayerGroups { get; }

		[DisplayText( "Net" )]
		public Money Net { get; }

		[DisplayText( "Pocket" )]
		public string PocketCards { get; }

		[DisplayText( "Pos" )]
		public string Position { get; }

		public override string GetCaption()
		{
			return "Personal info";
		}

		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof( PlayerType ),
				nameof( NickName ),
				nameof( PlayerGroups ),
				nameof( Ips ),
				nameof( Position ),
				nameof( PocketCards ),
				nameof( Net )
			};
		}
	}
}
