/*
 * Suspicious-hand filter narrowed to a list of players. Their ids arrive through the explicit
 * IGUIDListFilter.Ids property and are written to the transport filter's players array before the
 * shared base fields are filled.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	[Serializable]
	[Paging]
	[ClassVersion( "1.3" )]
	internal class PlayerSuspiciousPokerHandReportFilter : BaseSuspiciousPokerHandReportFilter, IGUIDListFilter
	{
		/// <summary>
		/// Not serialized, so after deserialization the field is null until IGUIDListFilter.Ids is
		/// assigned again.
		/// </summary>
		[NonSerialized]
		private BLGUIDList ids;

		protected PlayerSuspiciousPokerHandReportFilter()
		{
		}

		protected PlayerSuspiciousPokerHandReportFilter( IServer server )
			: base( server )
		{
		}

		protected PlayerSuspiciousPokerHandReportFilter( SerializationInfo si, StreamingContext ctx )
			: base( si, ctx )
		{
		}

		BLGUIDList IGUIDListFilter.Ids
		{
			get
			{
				return ids;
			}
			set
			{
				ids = value;
			}
		}

		protected override TBaseFilter InitFilter( TBaseFilter baseFilter )
		{
			((TSuspiciousPokerHandFilter) baseFilter).players = TLConverter.PrepareGuidArray( ids );

			return base.InitFilter( baseFilter );
		}

		public override string[] GetOrderProperties()
		{
			// Lists the eight inherited filter properties in their declaration order; Ids is an
			// explicit interface member and is not listed.
			return new[]
			{
				nameof( DatePeriod ),
				nameof( Game ),
				nameof( HighStake ),
				nameof( Wallets ),
				nameof( Seats ),
				nameof( Loss ),
				nameof( Rake ),
				nameof( SuspiciousPokerHandAttributes )
			};
		}
	}
}
