/*
 * Holds an editable copy of one game restriction and turns the user's edits back into a change
 * transport. The constructor inspects the restriction type against the server's cached constants
 * and fills only the fields that category uses. Period types use chip limits, the game time limit
 * uses minutes, exclusion types use days or a permanent flag, and the Rofus type uses a flag
 * alone. The UI writes NewChipsLimit, NewTimeLimit, TimeLimit or PermanentExclusion. Verify may
 * reject an edit, and CreateTransport maps the same categories back, sending delete whenever the
 * edited value is zero or absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class BLGameRestrictionEditable : BaseGameRestrictionEditable, IBizObjectVerificator
    {
        #region Fields

        private readonly Money? chipsLimit;
        /// <summary>
        /// Limit minus played chips; null when either the limit or the stats are missing.
        /// </summary>
        private readonly Money? chipsRemaining;
        private readonly Money? pendingChipsLimit;
        /// <summary>
        /// Display text for a pending change: "Not Limited" when deletion is pending, otherwise the
        /// formatted pending amount.
        /// </summary>
        private readonly string pendingChipsLimitString;
        private Money? newChipsLimit;
        private readonly DateTime? setOnDate;
        /// <summary>
        /// Minutes for the game time limit, days for exclusion types; edited directly for
        /// exclusions.
        /// </summary>
        private long? timeLimit;
        /// <summary>
        /// Pending time limit in minutes as text, or "Not Limited" when deletion is pending.
        /// </summary>
        private readonly string pendingTimeLimit;
        private long? newTimeLimit;
        private bool permanentExclusion;
        /// <summary>
        /// Cached server constants, reused by PeriodType, Verify and CreateTransport to classify
        /// Type.
        /// </summary>
        private readonly ServerConstants.BLConstants constants;
        private const string NOT_LIMITED = "Not Limited";

        #endregion

        #region Constructors

        public BLGameRestrictionEditable( TGameRestriction transport, IServer server )
            : base( transport, server )
        {
            this.Name = transport.name;

            this.constants = SessionDataCache.Instance[ server ].Constants;
            ServerConstants.BLGameRestrictionType types = this.constants.GameRestrictionType;
            long? time = transport.timeLimit;
            // Branch order matters: only the first category that matches Type is filled, and
            // unmatched types leave every limit field null.
            if ( types.PeriodRestrictionTypes.Contains( this.Type ) )
            {
                if ( transport.chipsLimit != null )
                {
                    this.chipsLimit = TLConverter.GetMoney( transport.chipsLimit );
                }
                // Remaining example: chipsLimit 500 with chipsStats 120 gives 380.
                Money? play = transport.chipsStats != null && this.chipsLimit != null
                    ? this.chipsLimit - TLConverter.GetMoney( transport.chipsStats )
                    : (Money?)null;
                this.chipsRemaining = play;

                if ( transport.pendingChipsLimit != null )
                {
                    this.pendingChipsLimit = TLConverter.GetMoney( transport.pendingChipsLimit );
                }
                this.setOnDate = transport.setOnDate;
                // Pending deletion overrides any pending amount in the displayed string.
                if ( transport.pendingDeletion )
                {
                    this.pendingChipsLimitString = NOT_LIMITED;
                }
                else if ( this.pendingChipsLimit != null )
                {
                    var format = SessionDataCache.Instance.GetServerFormatProvider( server );
                    this.pendingChipsLimitString = this.pendingChipsLimit.Value.ToString( format );
                }
            }
            else if ( this.Type.Equals( types.GameTimeLimit ) )
            {
                // The transport value is divided by 60,000, so 1,800,000 becomes 30 minutes.
                // Integer division truncates, so 90,000 becomes 1. A zero value stays null.
                if ( time != null && time != 0 )
                {
                    this.timeLimit = time / ( 1000 * 60 );
                }
                if ( transport.pendingDeletion )
                {
                    this.pendingTimeLimit = NOT_LIMITED;
                }
                else if ( transport.pendingTimeLimit != null && transport.pendingTimeLimit != 0 )
                {
                    var pt = transport.pendingTimeLimit / ( 1000 * 60 );
                    this.pendingTimeLimit = pt.ToString();
                }
                this.setOnDate = transport.setOnDate;
            }
            else if ( types.ExclusionRestrictionTypes.Contains( this.Type ) )
            {
                // For exclusions the value is turned into days only when deletion is pending;
                // 604,800,000 becomes 7. Otherwise any value just marks the exclusion as
                // permanent.
                if ( time != null )
                {
                    if ( transport.pendingDeletion )
                    {
                        this.timeLimit = time / ( 1000 * 60 * 60 * 24 );
                    }
                    else
                    {
                        this.permanentExclusion = true;
                    }
                }
            }
            else if ( this.Type.Equals( types.SelfExclusionRofus ) )
            {
                // The Rofus type is registered exactly when the transport carries any time value.
                this.permanentExclusion = time != null;
            }
        }

        #endregion

        #region Properties

        public string PendingChipsLimitString
        {
            get { return this.pendingChipsLimitString; }
        }

        public long? TimeLimit
        {
            get { return this.timeLimit; }
            set { this.timeLimit = value; }
        }

        public bool PermanentExclusion
        {
            get { return this.permanentExclusion; }
            set { this.permanentExclusion = value; }
        }

        #endregion

        #region Limit

        public Money? ChipsLimit
        {
            get { return this.chipsLimit; }
        }

        public Money? ChipsRemaining
        {
            get { return this.chipsRemaining; }
        }

        #endregion

        /// <summary>
        /// Fixed labels for the estimated monthly spend and the session time limit; other types
        /// fall back to the period selector's text.
        /// </summary>
        public string PeriodType
        {
            get
            {
                ServerConstants.BLGameRestrictionType type = this.constants.GameRestrictionType;
                if ( this.Type.Equals( type.EstimatedMonthlySpend ) )
                {
                    return "Estimated Monthly Spend";
                }
                else if ( this.Type.Equals( type.GameTimeLimit ) )
                {
                    return "Session time limit, minutes";
                }
                return this.PeriodTypeSelector.ToString();
            }
        }

        public DateTime? SetOnDate
        {
            get { return this.setOnDate; }
        }

        public Money? NewChipsLimit
        {
            get { return this.newChipsLimit; }
            set { this.newChipsLimit = value; }
        }

        public string PendingTimeLimit
        {
            get { return this.pendingTimeLimit; }
        }

        public long? NewTimeLimit
        {
            get { return this.newTimeLimit; }
            set { this.newTimeLimit = value; }
        }

        #region IBizObjectVerificator Members

        /// <summary>
        /// Only the estimated monthly spend type is checked. An unset or zero new limit is rejected
        /// because a zero would become a delete in CreateTransport. A null result means no errors.
        /// </summary>
        public ICollection<string> Verify()
        {
            var type = this.constants.GameRestrictionType;
            if ( this.Type.Equals( type.EstimatedMonthlySpend ) )
            {
                if ( this.newChipsLimit.GetValueOrDefault().Value == 0 )
                {
                    return new List<string>
                    {
                        Resources.CANNOT_REMOVE_LIMIT
                    };
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Starts from the base transport and adds the field for this type's category; types
        /// outside all four categories get no extra fields.
        /// </summary>
        public override TGameRestrictionChange CreateTransport()
        {
            var transport = base.CreateTransport();
            ServerConstants.BLGameRestrictionType type = this.constants.GameRestrictionType;
            if ( type.PeriodRestrictionTypes.Contains( this.Type ) )
            {
                // A null NewChipsLimit is read as the default Money, so leaving it unset requests
                // deletion.
                if ( this.newChipsLimit.GetValueOrDefault().Value != 0 )
                {
                    transport.chipsLimit = TLConverter.PrepareDecimal( this.newChipsLimit.GetValueOrDefault().Value );
                }
                else
                {
                    transport.delete = true;
                }
            }
            else if ( this.Type.Equals( type.GameTimeLimit ) )
            {
                if ( this.newTimeLimit.GetValueOrDefault() != 0 )
                {
                    // Minutes go back to the transport unit: 30 becomes 1,800,000.
                    transport.timeLimit = (long?)this.newTimeLimit * 1000 * 60;
                }
                else
                {
                    transport.delete = true;
                }
            }
            else if ( type.ExclusionRestrictionTypes.Contains( this.Type ) )
            {
                // A day count takes precedence over the permanent flag; with neither set, the
                // exclusion is deleted.
                if ( this.timeLimit.GetValueOrDefault() != 0 )
                {
                    transport.exclusionDays = (int?)this.timeLimit;
                }
                else if ( this.permanentExclusion )
                {
                    transport.permanentExclusion = this.permanentExclusion;
                }
                else
                {
                    transport.delete = true;
                }
            }
            else if ( this.Type.Equals( type.SelfExclusionRofus ) )
            {
                if ( permanentExclusion )
                {
                    transport.permanentExclusion = this.permanentExclusion;
                }
                else
                {
                    transport.delete = true;
                }
            }
            return transport;
        }
    }
}
