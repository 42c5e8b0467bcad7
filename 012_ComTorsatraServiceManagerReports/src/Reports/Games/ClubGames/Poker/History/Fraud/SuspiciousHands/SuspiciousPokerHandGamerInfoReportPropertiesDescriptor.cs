/*
 * Sets how SuspiciousPokerHandGamerInfoReport shows its data: pocket cards as HTML through
 * PokerCardsFormatter, and IPs as multi-line memo text built by FormatGamerIps.
 */
using System;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class SuspiciousPokerHandGamerInfoReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<SuspiciousPokerHandGamerInfoReport>
	{
		public override void Configure()
		{
			WithProperty( pokerHandGamerInfoReport => pokerHandGamerInfoReport.PocketCards ).
				HasValueFormatter( new PokerCardsFormatter() ).AsHtml();
			WithProperty( pokerHandGamerInfoReport => pokerHandGamerInfoReport.Ips ).
				HasValueFormatter<string>( FormatGamerIps ).AsMemo();
		}
		
		/// <summary>
		/// Client and operating system names share the first line, joined with ", ", and each IP
		/// follows on its own line. For example, clients [A], systems [B] and IPs [1, 2] give "A,
		/// B", then "1" and "2" on separate lines. Only Ips is checked for null, so Clients and
		/// OperatingSystems must be non-null.
		/// </summary>
		private static string FormatGamerIps( GamerIps ips )
		{
			StringBuilder strValue = new StringBuilder();

			if( ips.Clients.Any() )
			{
				strValue.Append( string.Join( ", ", ips.Clients ) );
			}
			
			if( ips.OperatingSystems.Any() )
			{
				if( strValue.Length > 0 )
				{
					strValue.Append( ", " );
				}

				strValue.Append( string.Join( ", ", ips.OperatingSystems ) );
			}
			
			if( ips.Ips != null && ips.Ips.Any() )
			{
				if( strValue.Length > 0 )
				{
					strValue.AppendLine();
				}

				strValue.Append( string.Join( Environment.NewLine, ips.Ips ) );
			}

			return strValue.ToString();
		}
	}
}
