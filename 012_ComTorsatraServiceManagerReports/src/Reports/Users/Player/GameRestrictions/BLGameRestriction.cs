/*
 * Wraps a player's game restriction as a read-only report row, built from one of two transport
 * shapes. Both public and protected constructors chain into a private one that fills the period
 * selector, set-on date and type id. They then derive the display type name and pair a
 * current-limit object with a remaining-limit object. Poker-session transports get the
 * loss/cooldown pair, and generic restrictions get the chips/time pair. A separate descriptor
 * later picks a formatter by the concrete types of those pairs.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// Report row for one restriction; its property attributes and GetOrderProperties drive how the
    /// report lays out columns.
    /// </summary>
    [ClassVersion("1.8")]
    internal class BLGameRestriction : BLReportBase
    {
        #region Public

        /// <summary>
        /// Builds a row from a poker-session loss limit. The cast selects the private overload, so
        /// PeriodType, SetOnDate and TypeId are already set when this body runs.
        /// </summary>
        public BLGameRestriction(TLimitsOnPokerSessionsGameRestriction transport, IServer server)
            : this( (TBaseGameRestriction)transport, server )
        {
            // Relies on TypeId having been assigned by the chained constructor before this lookup.
            var types = ServerDictionaries.GetDictionary( "DYID_RESTRICTION_TYPE" );
            Type = types[ this.TypeId ];

            bool deleting = transport.deleting;
            // A null remaining loss amount becomes the default Money rather than null.
            Money lossAmountLeft = TLConverter.GetMoneyNullable( transport.lossAmountLeft ).GetValueOrDefault();
            var lossFinishDate = TLConverterBase.GetDateTime( transport.lossFinishDate );
            var cooldownFinishDate = TLConverterBase.GetDateTime( transport.cooldownFinishDate );
            // Counts as a loss period only when time is left and no cooldown is active. A cooldown
            // therefore wins even if lossPeriodLeft is positive.
            bool isLossPeriod = transport.lossPeriodLeft != null && transport.lossPeriodLeft > 0 && !transport.cooldown;
            this.RemainingLimit = new RemainingLimitOnPokerSessions( isLossPeriod, lossAmountLeft, lossFinishDate, transport.cooldown, cooldownFinishDate, deleting );

            var amount = TLConverter.GetMoneyNullable( transport.lossAmount );
            var period = transport.lossPeriod;
            var cooldownPperiod = transport.cooldownPeriod;
            this.CurrentLimit = new CurrentLimitOnPokerSessions( amount, period, cooldownPperiod );
        }

        #endregion

        #region Protected

        /// <summary>
        /// Builds a row from a generic restriction. Without the cast this call would bind to this
        /// same constructor.
        /// </summary>
        protected BLGameRestriction( TGameRestriction transport, IServer server )
            : this( (TBaseGameRestriction)transport, server )
        {
            var types = ServerDictionaries.GetDictionary( "DYID_RESTRICTION_TYPE" );
            // A name sent by the server takes precedence over the dictionary name for the type id.
            Type = transport.name ?? types[ this.TypeId ];

            BLBaseGUID typeId = this.TypeId;
            Money limit = TLConverter.GetMoney( transport.chipsLimit );
            this.CurrentLimit = new CurrentLimit( limit, transport.pendingDeletion, TLConverter.GetTimeSpan( transport.timeLimit ) );
            // Remaining is computed only for period types: a limit of 100 with chipsStats of 30
            // gives 70. Any other type gets Money.ZERO.
            Money remaining = SessionDataCache.Instance[ server ].Constants.GameRestrictionType.PeriodRestrictionTypes.Contains( typeId )
                ? limit - TLConverter.GetMoney( transport.chipsStats ) : Money.ZERO;
            this.RemainingLimit = new RemainingLimit( remaining, TLConverterBase.GetDateTimeNullable( transport.pendingSetOnDate ) );
        }

        /// <summary>
        /// Shared base step for both public and protected constructors; sets the fields the others
        /// read.
        /// </summary>
        private BLGameRestriction( TBaseGameRestriction transport, IServer server )
            : base( transport, server )
        {
            PeriodType = TLConverter.GetTypesSelector( "DYID_RESTRICTION_PERIOD_TYPE", server, transport.periodType );
            SetOnDate = TLConverterBase.GetDateTime( transport.setOnDate );
            TypeId = TLConverterBase.GetBaseGUID( transport.type );
        }

        /// <summary>
        /// Leaves every getter-only property at its default.
        /// </summary>
        protected BLGameRestriction() { }

        #endregion

        #region Properties

        [CommonCategory, DisplayText( "Period" )]
        public TypesSelector PeriodType { get; }

        [CommonCategory, DisplayText( "Set on" ), DisplayFormatString( "G" )]
        public DateTime SetOnDate { get; }

        /// <summary>
        /// GroupBy(0) groups report rows by this display name.
        /// </summary>
        [CommonCategory, DisplayText( "Type" ), GroupBy( 0 )]
        public string Type { get; }

        [CommonCategory, DisplayText( "Current limit" )]
        public ICurrentLimit CurrentLimit { get; }

        [CommonCategory, DisplayText( "Remaining limit" )]
        public IRemainingLimit RemainingLimit { get; }

        /// <summary>
        /// Has no display attributes; formatters use it to choose a rendering branch.
        /// </summary>
        public BLBaseGUID TypeId { get; }

        #endregion

        #region Methods

        public override string GetCaption()
        {
            return "Game Restrictions";
        }

        /// <summary>
        /// Property names in display order; they must match the property names above.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "Type",
                "PeriodType",
                "CurrentLimit",
                "SetOnDate",
                "RemainingLimit"
            };
        }

        #endregion
    }
}
