/*
 * Sets how the current-limit and remaining-limit columns of the game restrictions report are
 * turned into text. Each column formatter checks the concrete class of the value, because a row
 * holds either the generic or the poker-session variant. It then calls a typed overload that reads
 * the row's type id against the server's restriction constants. Lines are joined with new lines
 * for multi-line output, and "-" stands for no limit.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class GameRestrictionReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLGameRestriction>
    {
        private const string NO_LIMIT = "-";

        /// <summary>
        /// The remaining-limit column is a memo, so its multi-line text from poker-session limits
        /// can be shown in full.
        /// </summary>
        public override void Configure()
        {
            this.WithProperty( gameRestriction => gameRestriction.CurrentLimit )
                        .HasValueFormatter( FormatCurrentLimit );
            this.WithProperty( gameRestriction => gameRestriction.RemainingLimit )
                        .HasValueFormatter( FormatRemainingLimit )
                        .AsMemo();
        }

        /// <summary>
        /// Dispatches on concrete type; any other IRemainingLimit implementation raises
        /// LogicException.
        /// </summary>
        private static string FormatRemainingLimit( IRemainingLimit limit, BLGameRestriction context )
        {
            if ( limit is RemainingLimit remainingLimit )
                return FormatRemainingLimit( remainingLimit, context );
            if ( limit is RemainingLimitOnPokerSessions remainingLimitOnPokerSessions )
                return FormatRemainingLimit( remainingLimitOnPokerSessions, context );

            throw new LogicException( $"Unsupported type: {limit.GetType()}" );
        }

        /// <summary>
        /// Period types show their chip value, or "-" when it is zero. Exclusion types show the
        /// pending end date when present. All other cases return null, so the cell stays empty.
        /// </summary>
        private static string FormatRemainingLimit( RemainingLimit remainingLimit, BLGameRestriction context )
        {
            var type = context.TypeId;
            var types = context.Constants.GameRestrictionType;
            if ( types.PeriodRestrictionTypes.Contains( type ) )
            {
                var chipsStatsMoney = remainingLimit.ChipsStats;
                if ( !chipsStatsMoney.IsZero )
                {
                    return chipsStatsMoney.ToString( context.ServerFormatProvider );
                }
                return NO_LIMIT;
            }
            else if ( types.ExclusionRestrictionTypes.Contains( type ) )
            {
                var pendingSetOnDate = remainingLimit.PendingSetOnDate;
                if ( pendingSetOnDate != null )
                {
                    return $"until {GetLocalDateTime( pendingSetOnDate.Value )}";
                }
            }
            return null;
        }

        /// <summary>
        /// Builds up to three lines. The deleting notice comes first, then either the loss period
        /// details or the cooldown date, with loss taking priority. No lines gives "-".
        /// </summary>
        private static string FormatRemainingLimit( RemainingLimitOnPokerSessions remainingLimit, BLGameRestriction context )
        {
            var strings = new List<string>();

            if ( remainingLimit.Deleting )
            {
                strings.Add( "Deleting... Waiting for player to leave tables" );
            }
            if ( remainingLimit.IsLossPeriod )
            {
                strings.Add( "Loss amount: " + remainingLimit.LossAmountLeft.ToString( context.ServerFormatProvider ) );
                strings.Add( $"Loss period until {GetLocalDateTime( remainingLimit.LossPeriodFinishDate )}" );
            }
            else if ( remainingLimit.IsCooldownPeriod )
            {
                strings.Add( $"Cooldown period until {GetLocalDateTime( remainingLimit.CooldownFinishDate )}" );
            }
            return strings.Count == 0 ? NO_LIMIT : string.Join( System.Environment.NewLine, strings );
        }

        /// <summary>
        /// Same dispatch as the remaining-limit column, with LogicException for unknown
        /// implementations.
        /// </summary>
        private static string FormatCurrentLimit( ICurrentLimit limit, BLGameRestriction context )
        {
            if ( limit is CurrentLimit currentLimit )
                return FormatCurrentLimit( currentLimit, context );
            if ( limit is CurrentLimitOnPokerSessions currentLimitOnPokerSessions )
                return FormatCurrentLimit( currentLimitOnPokerSessions, context );

            throw new LogicException( $"Unsupported type: {limit.GetType()}" );
        }

        /// <summary>
        /// Without a loss amount the whole limit is shown as "-". Otherwise it always shows three
        /// lines, and the cooldown line reads "not set" when absent.
        /// </summary>
        private static string FormatCurrentLimit( CurrentLimitOnPokerSessions limit, BLGameRestriction context )
        {
            if ( limit.LossAmount == null )
            {
                return NO_LIMIT;
            }

            var strings = new List<string> 
            {
                "Loss amount: " + limit.LossAmount.Value.ToString( context.ServerFormatProvider ),
                "Loss period: " + limit.LossPeriod.FormatPeriod()
            };
            strings.Add( limit.CooldownPeriod != null
                ? "Cooldown period:" + limit.CooldownPeriod.FormatPeriod()
                : "Cooldown period: not set" );

            return string.Join( System.Environment.NewLine, strings );
        }

        /// <summary>
        /// Each category returns early when it has something to show. Zero chips, a missing time or
        /// an unknown type fall through to "-".
        /// </summary>
        private static string FormatCurrentLimit( CurrentLimit currentLimit, BLGameRestriction context )
        {
            var typeId = context.TypeId;
            var types = context.Constants.GameRestrictionType;
            var time = currentLimit.TimeLimit;
            if ( types.PeriodRestrictionTypes.Contains( typeId ) )
            {
                var chipsMoney = currentLimit.ChipsLimit;
                if ( !chipsMoney.IsZero )
                {
                    return chipsMoney.ToString( context.ServerFormatProvider );
                }
            }
            else if ( typeId.Equals( types.GameTimeLimit ) )
            {
                if ( time != null )
                {
                    return $"{time.Value.ToTotalMinutes()} min";
                }
            }
            else if ( types.ExclusionRestrictionTypes.Contains( typeId ) )
            {
                // An exclusion shows "Permanent" unless deletion is pending, in which case its
                // length is shown in days.
                if ( time != null  ) 
                {
                    if ( !currentLimit.PendingDeletion )
                    {
                        return "Permanent";
                    }

                    return $"{time.Value.ToTotalDays()} days";
                }
            }
            else if ( typeId.Equals( types.SelfExclusionRofus ) )
            {
                // The Rofus type only reports whether a time value exists; it never shows an
                // amount.
                if ( time == null  )
                    return "Not registered";
                else
                    return "Registered";
            }
            return NO_LIMIT;
        }
    }
}
