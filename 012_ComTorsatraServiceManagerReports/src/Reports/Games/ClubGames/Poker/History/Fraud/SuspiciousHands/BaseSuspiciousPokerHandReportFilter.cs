/*
 * Collects the settings of a suspicious poker hand search and turns them into a
 * TSuspiciousPokerHandFilter for the transport layer. Each public property passes straight through
 * to its field and carries the attributes that mark it as a filter field. GetTransport creates an
 * empty transport filter and passes it to InitFilter. InitFilter converts every setting with a
 * TLConverter helper and then calls the base InitFilter. A subclass that overrides InitFilter sets
 * its own fields and then calls this one, so the chain runs from the most derived class down to
 * BLReportBaseFilter.
 */
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal abstract class BaseSuspiciousPokerHandReportFilter : BLReportBaseFilter
	{
		private BLDateTimeRange datePeriod;
		private PokerGamesMultiSelector game;
		private BLDecimalRange highStake;
		
		[GeneralCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;
		
		private BLIntRangeFilter seats;
		private BLDecimalRange loss;
		private BLDecimalRange rake;
		private SuspiciousPokerHandAttributes suspiciousPokerHandAttributes;

		protected BaseSuspiciousPokerHandReportFilter()
		{
		}

		protected BaseSuspiciousPokerHandReportFilter( IServer server )
			: base( server )
		{
			// Only this constructor gives the date period a default range; the parameterless and
			// serialization constructors leave the field unset here.
			datePeriod = BLDateTimeRange.CreateDefaultRange();
		}

		protected BaseSuspiciousPokerHandReportFilter( SerializationInfo si, StreamingContext ctx )
			: base( si, ctx )
		{
		}

		[FilterCategory]
		[DisplayText( "Date period" )]
		[RollingPeriodTypes( RollingPeriodType.Yesterday, RollingPeriodType.Last24Hours, RollingPeriodType.PrevWeek, RollingPeriodType.PrevMonth, RollingPeriodType.PrevYear )]
		[DisplayFormatString( "g" )]
		public BLDateTimeRange DatePeriod
		{
			get
			{
				return datePeriod;
			}
			set
			{
				datePeriod = value;
			}
		}

		[FilterCategory]
		[DisplayText( "Game" )]
		public PokerGamesMultiSelector Game
		{
			get
			{
				return game;
			}
			set
			{
				game = value;
			}
		}

		[FilterCategory]
		[DisplayText( "High stake" )]
		[EditMaskString( EditMaskKeys.DecimalSigned )]
		public BLDecimalRange HighStake
		{
			get
			{
				return highStake;
			}
			set
			{
				highStake = value;
			}
		}

		[FilterCategory]
		[DisplayText( "Currency" )]
		[Feature( FeatureKeys.MULTIPLE_GENERAL_WALLETS )]
		public WalletGroupedMultiSelector Wallets
		{
			get
			{
				return wallets;
			}
			set
			{
				wallets = value;
			}
		}

		[FilterCategory]
		[DisplayText( "Seats" )]
		[MinMax( 1, 10 )]
		[EditMaskString( EditMaskKeys.Integer )]
		public BLIntRangeFilter Seats
		{
			get
			{
				return seats;
			}
			set
			{
				seats = value;
			}
		}

		[FilterCategory]
		[DisplayText( "Loss" )]
		[EditMaskString( EditMaskKeys.DecimalSigned )]
		public BLDecimalRange Loss
		{
			get
			{
				return loss;
			}
			set
			{
				loss = value;
			}
		}
		
		[FilterCategory]
		[DisplayText( "Rake" )]
		[EditMaskString( EditMaskKeys.DecimalSigned )]
		public BLDecimalRange Rake
		{
			get
			{
				return rake;
			}
			set
			{
				rake = value;
			}
		}
		
		[FilterCategory]
		[DisplayText( "Suspicious attributes" )]
		public SuspiciousPokerHandAttributes SuspiciousPokerHandAttributes
		{
			get
			{
				return suspiciousPokerHandAttributes;
			}
			set
			{
				suspiciousPokerHandAttributes = value;
			}
		}        

		public override object GetTransport()
		{
			return InitFilter( new TSuspiciousPokerHandFilter() );
		}

		protected override TBaseFilter InitFilter( TBaseFilter baseFilter )
		{
			// The cast requires the argument to be a TSuspiciousPokerHandFilter; any other
			// TBaseFilter throws InvalidCastException. game, Wallets and
			// SuspiciousPokerHandAttributes are dereferenced directly below, so all three must be
			// set before this runs.
			TSuspiciousPokerHandFilter tSuspiciousPokerHandFilter = (TSuspiciousPokerHandFilter) baseFilter;

			tSuspiciousPokerHandFilter.date = TLConverter.PrepareDateRange( DatePeriod );
			// Game names come from the game selector given the ids selected in Wallets, so the
			// names sent depend on the current currency selection as well as on Game.
			tSuspiciousPokerHandFilter.gameNames = game.GetGameNames( Wallets.GetSelectedIds() ).ToArray();
			tSuspiciousPokerHandFilter.highStake = TLConverter.PrepareDecimalRange( HighStake );
			tSuspiciousPokerHandFilter.seats = TLConverter.PrepareInRangeFilter( Seats );
			tSuspiciousPokerHandFilter.loss = TLConverter.PrepareDecimalRange( Loss );
			tSuspiciousPokerHandFilter.rake = TLConverter.PrepareDecimalRange( Rake );
			tSuspiciousPokerHandFilter.suspiciousHandAttributes = TLConverter.PrepareGuidArray( SuspiciousPokerHandAttributes.SelectedIds );

			// Called last, so the base class fills its fields after the suspicious-hand fields are
			// set.
			return base.InitFilter( baseFilter );
		}
	}
}
