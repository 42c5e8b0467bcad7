/*
 * Read-only snapshot of the hand-level details of a SuspiciousPokerHandReport, shown under the
 * caption "Common info". The public constructor copies the values once, and the properties have no
 * setters, so later changes to the source report are not reflected. GetOrderProperties fixes the
 * display order, and the companion properties descriptor formats BoardCards.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class SuspiciousPokerHandCommonInfoReport : BLReportBase
	{
		public SuspiciousPokerHandCommonInfoReport( SuspiciousPokerHandReport suspiciousPokerHand )
			: base( suspiciousPokerHand.Server )
		{
			TableName = suspiciousPokerHand.TableName;
			HandNumber = suspiciousPokerHand.HandNumber;
			StartDate = suspiciousPokerHand.StartDate;
			FinishDate = suspiciousPokerHand.FinishDate;
			BoardCards = suspiciousPokerHand.BoardCards;
			Players = suspiciousPokerHand.Players;
			Pot = suspiciousPokerHand.Pot;
			Rake = suspiciousPokerHand.Rake;
		}

		/// <summary>
		/// Leaves every property at its type's default value.
		/// </summary>
		protected SuspiciousPokerHandCommonInfoReport()
		{
		}

		[DisplayText( "Table name" )]
		public string TableName { get; }
		
		[DisplayText( "Hand #" )]
		public long HandNumber { get; }
		
		[DisplayText( "Start date" )]
		[DisplayFormatString( "g" )]
		public DateTime StartDate { get; }
		
		[DisplayText( "Finish date" )]
		[DisplayFormatString( "g" )]
		public DateTime FinishDate { get; }

		[DisplayText( "Board" )]
		public string BoardCards { get; }
		
		[DisplayText( "Players" )]
		public int Players { get; }
		
		[DisplayText( "Pot" )]
		public Money Pot { get; }
		
		[DisplayText( "Rake" )]
		public Money Rake { get; }

		public override string GetCaption()
		{
			return "Common info";
		}
		
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof( TableName ),
				nameof( HandNumber ),
				nameof( StartDate ),
				nameof( FinishDate ),
				nameof( BoardCards ),
				nameof( Players ),
				nameof( Pot ),
				nameof( Rake )
			};
		}
	}
}
