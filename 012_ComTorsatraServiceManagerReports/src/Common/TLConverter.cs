/*
 * Converts between the transport-layer objects used in server requests and replies and the
 * report-side business objects, selectors, .NET values and NodaTime values, in both directions.
 * Get methods read transport data into business values. Prepare methods build transport data, and
 * many of them map null, blank text, DateTime.MinValue or an empty or full selection to null.
 * Selector helpers look up the per-server dictionaries in SessionDataCache, so a selection only
 * keeps ids that a cached dictionary accepts. Multi-selector helpers share PrepareArray, which
 * returns null when every item, or with checkNone no item, is selected. Dates, times and money are
 * copied field by field: the DateTime path cuts nanoseconds to milliseconds, and decimals are
 * written and parsed in invariant culture.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.BizLogic.WeekDay;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using NodaTime;
using NodaTime.Text;
using DateTime = System.DateTime;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Has no fields of its own; shared state is read only through singletons such as
    /// SessionDataCache, TimeZoneManager and ClientSettingsConfig.
    /// </summary>
    static class TLConverter
    {

        #region User

        public static Reports.Users.Common.BLPlayer GetPlayer(this TPlayer player, IServer server)
        {
            return player == null ? null : new Reports.Users.Common.BLPlayer(player, server);
        }

        public static Reports.Users.Common.BLPlayer GetPlayer(this TUser user, IServer server)
        {
            // The runtime type is tested first, so a TUser that is really a TPlayer goes through
            // the player constructor. A null user fails the pattern and reaches the null check
            // below, which returns null.
            if (user is TPlayer player)
            {
                return new Reports.Users.Common.BLPlayer(player, server);
            }
            return user == null ? null : new Reports.Users.Common.BLPlayer(user, server);
        }

        public static Reports.Users.Common.BLPlayer GetPlayer(this TAgentInfo user, IServer server)
        {
            return user == null ? null : new Reports.Users.Common.BLPlayer(user, server);
        }

        public static Reports.Users.Common.BLUser GetUser(this TUser user, IServer server)
        {
            return user == null ? null : new Reports.Users.Common.BLUser(user, server);
        }

        public static Reports.Users.Common.BLUser GetUser(this TAgentInfo user, IServer server)
        {
            return user == null ? null : new Reports.Users.Common.BLUser(user, server);
        }

        public static Reports.Users.Common.BLGamer GetGamer(this TGamer gamer, IServer server)
        {
            return gamer == null ? null : new Reports.Users.Common.BLGamer(gamer, server);
        }

        public static BLInitiator GetInitiator(TInitiator initiator)
        {
            return initiator == null ? null : new BLInitiator(initiator);
        }

        public static Reports.Users.Common.BLWebmaster GetWebmaster(this TWebmaster wm, IServer server)
        {
            return wm == null ? null : new Reports.Users.Common.BLWebmaster(wm, server);
        }

        public static Reports.Users.Common.BLAgentInfo GetAgentInfo(this TAgentInfo agent, IServer server)
        {
            return agent == null ? null : new Reports.Users.Common.BLAgentInfo(agent, server);
        }

        public static Reports.Users.Common.BLPublicPlayerInfo GetPublicPlayerInfo(this TPublicPlayerInfo player, IServer server)
        {
            if (player == null)
            {
                return null;
            }

            return new Reports.Users.Common.BLPublicPlayerInfo(player, server);
        }

        public static Reports.Users.Common.BLPublicUserInfo GetPublicUserInfo(TPublicUserInfo user, IServer server)
        {
            return user == null ? null : new Reports.Users.Common.BLPublicUserInfo(user, server);
        }

        #endregion

        public static BLGUID GetGUID(this IServer server, TGuid guid)
        {
            return guid == null ? null : new BLGUID(guid, server);
        }

        #region Time

        public static TimeSpan GetTimeSpan(this long milliseconds)
        {
            return TimeSpan.FromMilliseconds(milliseconds);
        }

        public static TimeSpan? GetTimeSpan(this long? milliseconds)
        {
            if (milliseconds.HasValue)
            {
                return TimeSpan.FromMilliseconds(milliseconds.Value);
            }

            return null;
        }

        public static TimeSpan? GetTimeSpanFromMinutes(int? minutes)
        {
            return minutes.HasValue ? TimeSpan.FromMinutes(minutes.Value) : (TimeSpan?)null;
        }

        public static TimeSpan? GetTimeSpanNullable(TLocalTime localTime)
        {
            // Builds a TimeSpan with no days from the clock fields, dividing nanoseconds down to
            // whole milliseconds. For example, nano 123456789 gives 123 ms and the remaining
            // 456789 ns are dropped.
            return localTime == null
                       ? (TimeSpan?)null
                       : new TimeSpan(0, localTime.hour, localTime.minute, localTime.second, localTime.nano / 1000000);
        }

        public static TimeSpan GetTimeSpan(this TLocalTime localTime)
        {
            // A null transport time reads as zero here, so midnight and a missing time look the
            // same; GetTimeSpanNullable keeps them apart.
            return GetTimeSpanNullable(localTime) ?? TimeSpan.Zero;
        }

        public static long PrepareMilliseconds(this TimeSpan timeSpan)
        {
            // The cast truncates toward zero, so 1.9 ms becomes 1 and -1.9 ms becomes -1; ticks
            // below a millisecond never reach the transport.
            return (long)timeSpan.TotalMilliseconds;
        }

        public static long? PrepareMilliseconds(this TimeSpan? timeSpan)
        {
            // Null passes through; a value is truncated the same way as in the non-nullable
            // overload.
            return timeSpan.HasValue ? (long?)timeSpan.Value.TotalMilliseconds : null;
        }

        #endregion

        #region Selectors

        #region Type (TypesSelector)

        ///<summary> Returns the TypesSelector object for current server with the provided
        /// dictionary type and the selected value. Returns null if the provided id and guid is null.</summary>
        public static TypesSelector GetTypesSelector(
            string dictionaryId,
            IServer server,
            TGuid guid)
        {
            // Defaults to sorted; a null guid returns null before any dictionary lookup.
            return GetTypesSelector(dictionaryId, server, guid, true);
        }

        ///<summary> Returns the TypesSelector object for current server with the provided
        /// dictionary type and the selected value. Returns null if the provided id and guid is null.
        /// Uses specified sorting.</summary>
        public static TypesSelector GetTypesSelector(
            string dictionaryId,
            IServer server,
            TGuid guid,
            bool sorted)
        {
            // The transport guid is wrapped in a BLBaseGUID so the private overload can check it
            // against the cached server dictionary.
            return guid == null ? null : GetTypesSelector(dictionaryId, server, new BLBaseGUID(guid), sorted);
        }

        ///<summary> Returns the TypesSelector object for current server with the provided
        /// dictionary type and the selected value. Returns null if the provided id and guid is null.
        /// Uses specified sorting.</summary>
        private static TypesSelector GetTypesSelector(string dictionaryId, IServer server,
            BLBaseGUID guid,
            bool sorted)
        {
            if (guid == null)
            {
                return null;
            }

            // The session cache is indexed by server, so each server's own dictionaries decide
            // which ids are valid.
            var serverDictionariesContainer = SessionDataCache.Instance[server].ServerDictionariesContainer;
            var containsId = serverDictionariesContainer.ContainsId(dictionaryId);

            if (containsId == false)
            {
                // A dictionary the container does not hold cannot be checked, so the guid is kept
                // as given.
                return new TypesSelector(dictionaryId, server, guid, sorted);
            }

            var checkedId = serverDictionariesContainer.CheckId(dictionaryId, guid);
            // When CheckId returns false the selection becomes null, giving a selector with
            // nothing selected instead of one pointing at an entry the dictionary rejects.
            var finalId = checkedId ? guid : null;

            return new TypesSelector(dictionaryId, server, finalId, sorted);
        }

        public static TypesSelector GetTypesSelector(string dictionaryId, IServer server, bool sorted = true)
        {
            var selector = new TypesSelector(dictionaryId, server, sorted);
            // SelectFirst runs after construction, so the caller gets the first entry in the
            // selector's order, which is sorted by default.
            selector.SelectFirst();
            return selector;
        }

        public static TypesSelector GetUnselectedTypesSelector(string dictionaryId, IServer server)
        {
            // Same construction as above but without SelectFirst, so nothing is selected.
            return new TypesSelector(dictionaryId, server, true);
        }

        public static TypesSelector GetBoolTypesSelector(string dictionaryId, IServer server, bool? selected)
        {
            // Null maps to EmptyGuid, true to (0, 1) and false to (0, 0), the same pairs
            // GetNullableBool builds further down. The generic overload then sets the chosen guid
            // as Selected.
            return !selected.HasValue
                       ? GetTypesSelector<BLBaseGUID>(dictionaryId, server, BLBaseGUID.EmptyGuid)
                       : GetTypesSelector<BLBaseGUID>(dictionaryId, server, new BLBaseGUID(0, selected.Value ? 1 : 0));
        }

        public static TypesSelector GetTypesSelector<T>(string dictionaryId, IServer server, T selectedId,
                                                               bool sorted = true)
        {
            // Equals is called on selectedId, so a reference-type selection must be non-null. A
            // value equal to default(T), such as 0 for int, yields null instead of a selector.
            return selectedId.Equals(default(T))
                       ? null
                       : new TypesSelector(dictionaryId, server, sorted) { Selected = selectedId };
        }

        #endregion

        #region List (ListSelector)

        public static ListSelector GetListSelector(string dictionaryId, IServer server)
        {
            return new ListSelector(dictionaryId, server);
        }

        public static ListSelector GetListSelector(string dictionaryId, IServer server, bool sorted)
        {
            return new ListSelector(dictionaryId, server, sorted);
        }

        public static ListSelector GetListSelectorWithoutSelection(string dictionaryId, IServer server,
                                                                          TGuid[] selecedIdx)
        {
            ListSelector result;

            // A non-empty id array goes through the overload that checks ids against the
            // dictionary; otherwise SelectAll(false) is called so the result has nothing selected.
            if (selecedIdx != null && selecedIdx.Length > 0)
            {
                result = GetListSelector(dictionaryId, server, selecedIdx);
            }
            else
            {
                result = GetListSelector(dictionaryId, server);
                result.SelectAll(false);
            }

            return result;
        }

        public static ListSelector GetListSelector(string dictionaryId, IServer server,
                                                          TGuid[] selectedIdx)
        {
            // The transport ids become BLBaseGUIDs first so the collection overload can validate
            // them against the server dictionary.
            ICollection<BLBaseGUID> res = TLConverterBase.GetGUIDsList(selectedIdx);
            return GetListSelector(dictionaryId, server, res);
        }

        public static ListSelector GetListSelector<T>(string dictionaryId, IServer server,
                                                             IEnumerable<T> selectedIdx)
        {
            ListSelector result = GetListSelector(dictionaryId, server);

            if (selectedIdx != null)
            {
                // This generic path selects the ids as given, without the dictionary check the
                // BLBaseGUID collection overload performs. A null sequence leaves the new
                // selector's selection untouched.
                result.SelectItems(selectedIdx);
            }

            return result;
        }

        public static ListSelector GetListSelector(string dictionaryId, IServer server,
                                                          ICollection<BLBaseGUID> selectedIdx)
        {
            ListSelector result = GetListSelector(dictionaryId, server);

            var serverDictionariesContainer = SessionDataCache.Instance[server].ServerDictionariesContainer;

            // When the dictionary is cached, CheckIds returns only the ids it accepts, so rejected
            // ids drop out; otherwise all ids are selected unchecked. An empty id collection skips
            // selection entirely.
            if (!selectedIdx.IsEmpty())
            {
                if (serverDictionariesContainer.ContainsId(dictionaryId))
                {
                    ICollection<BLBaseGUID> res = serverDictionariesContainer.CheckIds(dictionaryId, selectedIdx);
                    result.SelectItems(res);
                }
                else
                {
                    result.SelectItems(selectedIdx);
                }
            }

            return result;
        }

        #endregion

        #endregion Selectors

        #region ToTransport

        public static TGuid PrepareGuid(this string guid)
        {
            // Whitespace-only text counts as empty and yields null; anything else is parsed
            // through the BLBaseGUID string constructor.
            if (guid.IsTrimmedEmptyString())
            {
                return null;
            }

            return PrepareGuid(new BLBaseGUID(guid));
        }

        public static TGuid PrepareGuid(this BLBaseGUID guid)
        {
            return guid?.GetGuid();
        }

        public static TAgentInfo PrepareAgentInfo(Reports.Users.Common.BLAgentInfo agent)
        {
            return agent?.CreateTransport();
        }

        public static TUser PrepareUser(this Reports.Users.Common.BLUser user)
        {
            return user?.CreateTransport();
        }

        #endregion

        #region DateTime

        [Obsolete("Also see: PrepareLocalDateTime()!")]
        public static DateTime? PrepareDateTime(this DateTime dateTime)
        {
            // MinValue is the no-date sentinel and maps to null. Rebuilding from Ticks drops the
            // Kind, so a Utc or Local value comes back as Unspecified with the same ticks and no
            // time-zone shift.
            return dateTime == DateTime.MinValue ? (DateTime?)null : new DateTime(dateTime.Ticks);
        }

        [Obsolete("Also see: PrepareLocalDateTime()!")]
        public static DateTime? PrepareDateTime(this DateTime? dateTime)
        {
            return dateTime == null ? (DateTime?)null : PrepareDateTime(dateTime.Value);
        }

        public static TDate PrepareTDate(DateTime date)
        {
            // Only year, month and day are sent, so the time of day is discarded; a value at or
            // below MinValue means no date.
            return date <= DateTime.MinValue ? null : new TDate { year = date.Year, month = date.Month, day = date.Day };
        }

        public static DateTime? GetDateTimeNullable(TLocalDateTime localDateTime)
        {
            // The fields become a Utc-kind DateTime with no offset applied, and nano is cut to
            // whole milliseconds, so 5999999 ns gives 5 ms. Invalid fields such as month 13 make
            // the DateTime constructor throw ArgumentOutOfRangeException.
            return localDateTime == null
                       ? (DateTime?)null
                       : new DateTime(
                             localDateTime.year, localDateTime.month, localDateTime.day,
                             localDateTime.hour, localDateTime.minute, localDateTime.second,
                             localDateTime.nano / 1000000,
                             DateTimeKind.Utc);
        }


        public static DateTime GetDateTime(this TLocalDateTime localDateTime)
        {
            // A null transport becomes DateTime.MinValue, the same sentinel the Prepare methods
            // map back to null.
            return GetDateTimeNullable(localDateTime) ?? DateTime.MinValue;
        }

        // The base converters, reached through this class as well.
        public static DateTime GetDateTime(DateTime? transDate) => TLConverterBase.GetDateTime(transDate);

        public static DateTime? GetDateTimeNullable(DateTime? transDate) => TLConverterBase.GetDateTimeNullable(transDate);

        public static BLBaseGUID GetBaseGUID(TGuid guid) => TLConverterBase.GetBaseGUID(guid);

        public static List<BLBaseGUID> GetGUIDsList(TGuid[] tGuids) => TLConverterBase.GetGUIDsList(tGuids);

        /// <summary>
        /// Method converts TLocalDateTime to LocalDateTime.
        /// </summary>
        public static LocalDateTime GetLocalDateTime(this TLocalDateTime value)
        {
            // Unlike the DateTime path, sub-second precision is kept: the value is built to the
            // second and the nanoseconds are added afterwards. value must be non-null;
            // GetNullableLocalDateTime handles null.
            var localDateTime = new LocalDateTime(
                value.year,
                value.month,
                value.day,
                value.hour,
                value.minute,
                value.second);

            return localDateTime.PlusNanoseconds(value.nano);
        }

        /// <summary>
        /// Method converts null to null, TLocalDateTime to LocalDateTime.
        /// </summary>
        public static LocalDateTime? GetNullableLocalDateTime(this TLocalDateTime localDateTime)
        {
            return localDateTime == null
                       ? (LocalDateTime?)null
                       : GetLocalDateTime(localDateTime);
        }

        /// <summary>
        /// Method converts DateTime to TDateTime.
        /// </summary>
        public static TDateTime PrepareTDateTime(DateTime dateTime)
        {
            // Any value at or below MinValue means no value. The ticks are relabelled Utc without
            // conversion, so the wall-clock reading is sent unchanged, and ToString("O") writes
            // seven fractional digits followed by a Z.
            return dateTime <= DateTime.MinValue
                ? null
                : new TDateTime
                    {
                        // Explicit convert to UTC time
                        value = new DateTime(dateTime.Ticks, DateTimeKind.Utc).ToString("O")
                    };
        }

        public static TLocalDateTime PrepareLocalDateTime(this DateTime dateTime)
        {
            // Only exactly MinValue maps to null here. Milliseconds become nanoseconds, so 250 ms
            // gives nano 250000000, while the Kind and any ticks below a millisecond are lost.
            return dateTime == DateTime.MinValue
                ? null
                : new TLocalDateTime
                {
                    year = dateTime.Year,
                    month = (sbyte)dateTime.Month,
                    day = (short)dateTime.Day,
                    hour = (sbyte)dateTime.Hour,
                    minute = (sbyte)dateTime.Minute,
                    second = (sbyte)dateTime.Second,
                    nano = dateTime.Millisecond * 1000000
                };
        }

        public static TLocalDateTime PrepareLocalDateTime(this LocalDateTime? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            var localDateTime = value.Value;
            // NanosecondOfSecond is copied whole, so this overload keeps full precision: 123456789
            // ns stays 123456789.
            return new TLocalDateTime
            {
                year = localDateTime.Year,
                month = (short)localDateTime.Month,
                day = (short)localDateTime.Day,
                hour = (sbyte)localDateTime.Hour,
                minute = (sbyte)localDateTime.Minute,
                second = (sbyte)localDateTime.Second,
                nano = localDateTime.NanosecondOfSecond
            };
        }

        [Obsolete("Also see: PrepareDateTime()!")]
        public static TLocalDateTime PrepareLocalDateTime(this DateTime? dateTime)
        {
            // Null passes through; a value follows the non-nullable overload, including its
            // MinValue check.
            return !dateTime.HasValue ? null : PrepareLocalDateTime(dateTime.Value);
        }

        #endregion DateTime

        public static TLocalTime PrepareLocalTime(TimeSpan timeSpan)
        {
            // MinValue is the null sentinel. Only the Hours component is written, so days are
            // lost: 1 day 2 h 30 min becomes 02:30. A negative span gives negative fields.
            return timeSpan == TimeSpan.MinValue
                ? null
                : new TLocalTime
                {
                    hour = (sbyte)timeSpan.Hours,
                    minute = (sbyte)timeSpan.Minutes,
                    second = (sbyte)timeSpan.Seconds,
                    nano = timeSpan.Milliseconds * 1000000
                };
        }

        public static TLocalTime PrepareLocalTime(TimeSpan? timeSpan)
        {
            return !timeSpan.HasValue ? null : PrepareLocalTime(timeSpan.Value);
        }

        public static TDateTime[] PrepareTDateTimeArray(ICollection<DateTime> dateTimes)
        {
            // A null collection gives null. Each element goes through PrepareTDateTime, so a
            // MinValue entry becomes a null slot at the same index.
            return dateTimes?.Select(PrepareTDateTime).ToArray();
        }

        public static TDecimalRange PrepareDecimalRange(this BasePair<decimal> range)
        {
            // The result is null only when the range is missing or both ends are. A half-open
            // range sends one null bound: From 10 with no To gives low "10" and high null.
            return range == null || (!range.From.HasValue && !range.To.HasValue)
                       ? null
                       : new TDecimalRange
                       {
                           low = PrepareDecimal(range.From),
                           high = PrepareDecimal(range.To)
                       };
        }

        public static TDecimal PrepareDecimal(this decimal? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            // invariant culture provide dot separator of currency
            string stringValue = value.GetValueOrDefault().ToString(CultureInfo.InvariantCulture);
            // decimal.ToString keeps the trailing zeros of the value's scale and adds no group
            // separators, so 1.50m is sent as "1.50" and 1234.5m as "1234.5".
            return new TDecimal { value = stringValue };
        }

        /// <summary>
        /// The value is boxed into the nullable overload, so this overload never returns null.
        /// </summary>
        public static TDecimal PrepareDecimal(this decimal value) => PrepareDecimal((decimal?)value);

        public static List<decimal> GetDecimalArray(this TDecimal[] transport)
        {
            // Each element goes through GetDecimal, so a null transport element reads as 0 instead
            // of failing; the array itself must be non-null.
            return transport.Select(GetDecimal).ToList();
        }

        public static TDecimal[] PrepareDecimalArray(this ICollection<decimal> decimals)
        {
            // The collection must be non-null, and every element produces a non-null TDecimal.
            return decimals.Select(value => PrepareDecimal(value)).ToArray();
        }

        private static decimal? GetDecimalNullable(TMoney money)
        {
            // Unlike GetDecimal(TMoney), a null money stays null here, which lets the range
            // builders below leave a bound open.
            return money == null ? null : GetDecimalNullable(money.value);
        }

        public static decimal GetDecimal(this TMoney money)
        {
            return money == null ? decimal.Zero : GetDecimal(money.value);
        }

        public static decimal GetDecimal(this TChips chips)
        {
            return chips == null ? decimal.Zero : GetDecimal(chips.value);
        }

        public static int GetInt(TChips chips)
        {
            // The explicit decimal-to-int cast truncates toward zero, so 2.9 chips give 2 and -2.9
            // give -2. A value outside the int range throws OverflowException.
            return chips == null ? 0 : (int)GetDecimal(chips.value);
        }

        public static decimal GetDecimal(this TPocketMoney money)
        {
            return money == null ? decimal.Zero : GetDecimal(money.value);
        }

        public static decimal? GetDecimalNullable(this TDecimal value)
        {
            // Empty text maps to null before parsing. GetDecimal on its own would pass it to
            // decimal.Parse, which throws FormatException.
            return value == null || string.IsNullOrEmpty(value.value) ? (decimal?)null : GetDecimal(value);
        }

        public static decimal GetDecimal(this TDecimal value)
        {
            // NumberStyles.Number with invariant culture accepts a sign, surrounding spaces, '.'
            // as the decimal point and ',' as the thousands separator, so "-1,234.50" parses to
            // -1234.50. A null TDecimal reads as zero.
            return value == null
                       ? decimal.Zero
                       : decimal.Parse(value.value, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        #region Filters

        public static BLReadOnlyDateTimeRange GetDateTimeRange(this TDateRange tRange)
        {
            // Both ends go through the base converter's nullable mapping, so an open end stays
            // null inside a non-null range.
            return tRange == null
                       ? null
                       : new BLReadOnlyDateTimeRange(TLConverterBase.GetDateTimeNullable(tRange.start),
                                                     TLConverterBase.GetDateTimeNullable(tRange.end));
        }

        public static BLIntRangeFilter GetIntRange(this TIntRange tRange)
        {
            // This reader and the decimal and long readers below return an empty range object
            // rather than null when the transport is null, so callers can read From and To without
            // a null check.
            var range = new BLIntRangeFilter();
            if (tRange != null)
            {
                range.From = tRange.from;
                range.To = tRange.to;
            }

            return range;
        }

        public static BLDecimalRange GetDecimalRange(this TDecimalRange tRange)
        {
            var range = new BLDecimalRange();
            if (tRange != null)
            {
                range.From = GetDecimalNullable(tRange.low);
                range.To = GetDecimalNullable(tRange.high);
            }

            return range;
        }

        public static BLLongRange GetLongRange(TLongRange tRange)
        {
            var range = new BLLongRange();
            if (tRange != null)
            {
                range.From = tRange.low;
                range.To = tRange.high;
            }

            return range;
        }

        public static BLDecimalRange GetDecimalRange(this TMoney from, TMoney to)
        {
            var range = new BLDecimalRange();
            // Each bound uses the private nullable reader, so a null TMoney leaves that bound
            // open; the wallet is not carried over.
            range.From = GetDecimalNullable(from);
            range.To = GetDecimalNullable(to);

            return range;
        }

        public static BLDecimalPair GetDecimalPair(this TMoney from, TMoney to)
        {
            // Fills the bounds the same way as GetDecimalRange, but into a BLDecimalPair.
            var range = new BLDecimalPair();
            range.From = GetDecimalNullable(from);
            range.To = GetDecimalNullable(to);

            return range;
        }

        public static TLongRange PrepareLongRange(this BLLongRange range)
        {
            // range is dereferenced directly, so it must be non-null; null is returned only when
            // both bounds are missing.
            if (range.From == null && range.To == null)
            {
                return null;
            }

            return new TLongRange { low = range.From, high = range.To };
        }

        private static bool CheckDateTimeInThePast(DateTime dateTime)
        {
            // Both sides are truncated the same way before comparing, so a value in the current
            // minute is not in the past. With now at 10:30, an end of 10:30 returns false and
            // 10:29 returns true.
            dateTime = dateTime.TruncateToMinutes();
            var localNow = TimeZoneManager.Instance.GetLocalNow().TruncateToMinutes();
            return dateTime < localNow;
        }

        public static TDateRange PrepareDateRange(this BLDateTimeRange range, bool sendFutureToDateTime = false, bool hasTime = true)
        {
            if (range == null)
            {
                return null;
            }

            // Without time, both ends are cut to midnight of their date before any other check.
            DateTime? startTime = hasTime ? range.From : range.From?.Date;
            DateTime? endTime = hasTime ? range.To : range.To?.Date;
            if (startTime == null && endTime == null) // If both properties are null then return null
            {
                return null;
            }

            // Unless sendFutureToDateTime is set, an end that is not strictly before the current
            // local minute is dropped and the range is left open-ended. For example, an end one
            // hour ahead of now goes out as null.
            if (endTime != null && !sendFutureToDateTime && !CheckDateTimeInThePast(endTime.Value))
            {
                endTime = null;
            }

            // Both ends go through the obsolete PrepareDateTime, which maps MinValue to null and
            // drops the Kind.
            return new TDateRange
                {
                    start = PrepareDateTime(startTime),
                    end = PrepareDateTime(endTime)
                };
        }

        public static TIntRange PrepareInRangeFilter(this BaseRange<int> range)
        {
            // && binds tighter than ||, so the result is null when the range is null or when both
            // of its bounds are missing.
            return range == null || !range.From.HasValue && !range.To.HasValue
                       ? null
                       : new TIntRange { from = range.From, to = range.To };
        }

        #endregion

        #region Selectors

        #region Type (TypesSelector)

        ///<summary> If the dictionary is not null and has at least one item 
        /// then returns the selected transport value, otherwise returns null.</summary>
        public static TGuid PrepareSelected(this TypesSelector ts)
        {
            // An empty dictionary yields null even when Selected is set. Selected is cast to
            // BLBaseGUID, which throws InvalidCastException for another type, and a null selection
            // gives null through the null-conditional call.
            return ts != null && ts.Dictionary.Count > 0
                       ? ((BLBaseGUID)ts.Selected)?.GetGuid()
                       : null;
        }

        ///<summary> If the dictionary is not null and has at least one item 
        /// then returns the selected transport value, otherwise returns null.</summary>
        public static T PrepareSelected<T>(this TypesSelector ts)
        {
            // Same rule as above with a caller-chosen type. The cast unboxes or casts Selected to
            // T and throws InvalidCastException on a mismatch; default(T) stands for no value.
            return ts != null && ts.Dictionary.Count > 0
                       ? (T)ts.Selected
                       : default(T);
        }

        #endregion

        #region List (ListSelector)

        public static TIdListFilter PrepareGUIDList(BLGUIDList guidList)
        {
            // A non-null but empty list still produces a filter object here, whereas the
            // ICollection overload below returns null for an empty collection.
            return guidList == null
                       ? null
                       : new TIdListFilter { idList = PrepareGUIDArray(guidList) };
        }

        public static TIdListFilter PrepareGUIDList<T>(ICollection<T> values) where T : BLBase
        {
            // Each item's Guid is reduced with GetBase before conversion; a null collection yields
            // null.
            return values == null
                       ? null
                       : new TIdListFilter
                           {
                               idList = PrepareGUIDArray(values.Select(value => value.Guid.GetBase()).ToList())
                           };
        }

        public static TIdListFilter PrepareGUIDList(BLBaseGUID guid)
        {
            return guid == null
                       ? null
                       : new TIdListFilter { idList = PrepareGUIDArray(guid) };
        }

        public static TIdListFilter PrepareGUIDList(ICollection<BLBaseGUID> guids)
        {
            // Null or empty input gives null rather than a filter with no ids.
            return guids == null || guids.Count == 0
                       ? null
                       : new TIdListFilter { idList = PrepareGUIDArray(guids) };
        }

        ///<summary>If all is selected or no item is selected then returns null.
        /// Selected ids wil checked for empty and clear up.</summary>
        public static TGuid[] PrepareGUIDArray(this ListSelector ls)
        {
            return PrepareGUIDArray(ls, true);
        }

        ///<summary>If all is selected (only if checkAll is true) or no item is selected then returns null.
        /// Selected ids wil checked for empty and clear up.</summary>
        public static TGuid[] PrepareGUIDArray(this ListSelector ls,
                                                      bool checkAll)
        {
            return PrepareGUIDArray(ls, checkAll, true);
        }

        ///<summary>If all is selected (only if checkAll is true) or no item is selected (only if checkNone is true)
        /// then returns null.
        /// Selected ids wil checked for empty and clear up.</summary>
        public static TGuid[] PrepareGUIDArray(this ListSelector ls, bool checkAll,
                                                      bool checkNone)
        {
            return PrepareGUIDArray(ls, checkAll, checkNone, true);
        }

        ///<summary>If all is selected (only if checkAll is true) or no item is selected (only if checkNone is true)
        /// then returns null.
        /// Selected ids wil checked for empty (only if checkGuidIsEmpty is true) and clear up.</summary>
        public static TGuid[] PrepareGUIDArray(this ListSelector ls, bool checkAll,
                                                      bool checkNone, bool checkGuidIsEmpty)
        {
            // PrepareArray applies the all and none rules; only a selection that passes them
            // reaches ConvertBLGUIDArray, which receives the checkGuidIsEmpty flag.
            ICollection<BLBaseGUID> res = PrepareArray<BLBaseGUID>(ls, checkAll, checkNone);
            if (res == null)
            {
                return null;
            }

            return BLHelper.ConvertBLGUIDArray(res, checkGuidIsEmpty);
        }

        public static T[] PrepareArray<T>(IBaseMultiSelector listSelector)
        {
            return PrepareArray<T>(listSelector, true);
        }

        public static T[] PrepareArray<T>(IBaseMultiSelector listSelector, bool checkAll)
        {
            return PrepareArray<T>(listSelector, checkAll, true);
        }

        public static T[] PrepareArray<T>(IBaseMultiSelector listSelector, bool checkAll, bool checkNone)
        {
            // A null selector gives null, and so does a fully selected one when checkAll is set.
            // For example, 5 of 5 items selected returns null with checkAll true but all 5 ids
            // with checkAll false.
            if (listSelector == null || (checkAll && listSelector.IsSelectedAll()))
            {
                return null;
            }

            var ids = listSelector.GetSelectedIds();
            // With checkNone, zero selected ids also give null; with checkNone false an empty
            // array comes back instead.
            if (checkNone && ids.Count == 0)
            {
                return null;
            }

            // Cast<T> unboxes or casts each id and throws InvalidCastException if the selector
            // holds ids of another type.
            return ids.Cast<T>().ToArray();
        }

        public static TGuid[] PrepareGUIDArray(this LevelsFilter selector)
        {
            if (selector == null || selector.IsSelectedAll())
            {
                return null;
            }

            ICollection<BLBaseGUID> res = selector.GetSelectedIds();
            // An empty selection gives null, and conversion is called with checkGuidIsEmpty false,
            // unlike the ListSelector default of true.
            return res.IsEmpty() ? null : BLHelper.ConvertBLGUIDArray(res, false);
        }

        ///<summary>If the selected id list is empty or all is selected then returns null, otherwise returns list of ids</summary>
        public static TGuid[] PrepareGUIDArray(this IBaseMultiSelector<BLBaseGUID> selector)
        {
            if (selector == null || selector.IsSelectedAll())
            {
                return null;
            }

            return PrepareGUIDArray(selector.GetSelectedIds());
        }

        public static TGuid[] PrepareGUIDArray(this BLGUIDList guidList)
        {
            // Unlike the ICollection overload, an empty list is not turned into null here; the
            // result is whatever ConvertBLGUIDArray returns for no ids.
            return guidList == null
                       ? null
                       : BLHelper.ConvertBLGUIDArray(guidList);
        }

        /// <summary>
        /// Returns null if guid is null.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(this BLBaseGUID guid)
        {
            return guid == null ? null : new[] { PrepareGuid(guid) };
        }

        /// <summary>
        /// Returns null if guid is null or empty.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(this string guid)
        {
            // PrepareGuid turns blank text into null, so whitespace-only input also yields null.
            var transport = PrepareGuid(guid);

            return transport == null ? null : new[] { transport };
        }

        public static TGuid[] PrepareGUIDArray<T>(this IEnumerable<T> objects) where T : BLBase
        {
            // Each object's Guid is reduced with GetBase and collected into a list before
            // conversion; the sequence itself must be non-null.
            return PrepareGUIDArray(objects.Select(obj => obj.Guid.GetBase()).ToList());
        }

        public static TGuid[] PrepareGUIDArray(this ICollection<BLBaseGUID> guids)
        {
            return guids == null || guids.Count == 0
                       ? null
                       : BLHelper.ConvertBLGUIDArray(guids);
        }

        public static TGuid[] PrepareGuidArray(this IReadOnlyCollection<BLBaseGUID> guids)
        {
            if (guids == null || !guids.Any())
            {
                return null;
            }

            // Distinct removes repeated ids by BLBaseGUID equality before conversion, so three ids
            // with two equal give a two-element array.
            return guids.Distinct().Select(PrepareGuid).ToArray();
        }

        public static TGuid[] PrepareGUIDArray(this BaseMultiSelector<BLBaseGUID, string> selector)
        {
            if (selector == null || selector.IsSelectedAll())
            {
                return null;
            }

            // SelectedIds is read straight from the selector. An empty set gives null, and any
            // other set goes through the deduplicating PrepareGuidArray.
            var ids = selector.SelectedIds;
            if (!ids.Any())
            {
                return null;
            }

            return PrepareGuidArray(ids);
        }
        #endregion

        #endregion Selectors

        #region Strings

        public static string PrepareString(this string s)
        {
            // Blank or whitespace-only text becomes null and anything else is trimmed, so "  ab "
            // is sent as "ab".
            return s.IsTrimmedEmptyString() ? null : s.Trim();
        }

        public static string PrepareNotNullableString(string s)
        {
            // Trims the same way, but blank input becomes an empty string instead of null.
            return s.IsTrimmedEmptyString() ? string.Empty : s.Trim();
        }

        public static string[] PrepareStringArray(this IEnumerable<string> stringEnumerable)
        {
            // Each element is mapped in place, so positions are kept and blank entries become null
            // slots; a null sequence gives null.
            return stringEnumerable?.Select(PrepareString).ToArray();
        }

        public static string[] PrepareNotNullableStringArray(IEnumerable<string> stringEnumerable)
        {
            return stringEnumerable?.Select(PrepareNotNullableString).ToArray();
        }

        #region Face filters

        public static string[] PrepareNetworkNamesArray(this FaceFilter filter)
        {
            // filter must be non-null. With everything selected the result is null; otherwise the
            // selected names are copied into an array.
            return !filter.IsSelectedAll() ? filter.SelectedItems.ToArray() : null;
        }

        public static string PrepareNetworkName(TypesSelector faceSelector)
        {
            // Selected is cast to string, so the selector must hold string values or null.
            return faceSelector == null ? null : (string)faceSelector.Selected;
        }

        #endregion

        #endregion

        #region Game math

        public static BLBaseGameMath GetGameMath(TAbstractGameMath[] gameMaths)
        {
            if (gameMaths == null)
            {
                return null;
            }

            // Only the first element is read, so the array must hold at least one item and any
            // further items are ignored.
            var gameMath = gameMaths[0];
            switch (gameMath)
            {
                case TCasinoGameMath casinoGameMath:
                    return new BLCasinoGameMath(casinoGameMath);
                default:
                    // TCasinoGameMath is the only accepted type; any other type throws
                    // LogicException naming the runtime type.
                    throw new LogicException("Unknown game math type: " + gameMath.GetType());
            }
        }

        public static TAbstractGameMath[] PrepareGameMath(BLBaseGameMath gameMath)
        {
            if (gameMath == null)
            {
                return null;
            }

            switch (gameMath)
            {
                case BLCasinoGameMath _:
                    // The single transport is wrapped in a one-element array, matching
                    // GetGameMath, which reads only element 0.
                    return new TAbstractGameMath[] { gameMath.CreateTransport() };

                default:
                    throw new LogicException("Unknown game math type: " + gameMath.GetType());
            }
        }

        public static BLAdditionalGameSettings GetAdditionalGameSettings(TAdditionalGameTableSettings transport)
        {
            // Two transport types map to BLFugaGameSettings. A null transport or any other type
            // gives null, because both the as-cast and the is-pattern fail for them.
            var fugaSettings = transport as TFugaGameTableSettings;
            if (fugaSettings != null)
            {
                return new BLFugaGameSettings(fugaSettings);
            }

            return transport is TFugaJPTableSettings fugaJPSettings
                       ? new BLFugaGameSettings(fugaJPSettings)
                       : null;
        }

        #endregion

        public static BLGUIDList GetBaseGuidList(this TGuid[] ids)
        {
            // A null array gives an empty list rather than null; otherwise each id is wrapped in a
            // new BLBaseGUID in array order.
            var result = new BLGUIDList();

            if (ids != null)
            {
                foreach (var id in ids)
                {
                    result.Add(new BLBaseGUID(id));
                }
            }

            return result;
        }

        public static T[] PrepareBizObjectListToTransportArray<T, V>(this ICollection<V> bizObjectsList) 
            where T : TBaseTransportObject
            where V : class, ITransportable<T>
        {
            // The array is sized from Count and filled in enumeration order, so a null business
            // object leaves a null slot at its position; the collection must be non-null.
            var transport = new T[bizObjectsList.Count];

            int i = 0;
            foreach (var gameDictionary in bizObjectsList)
            {
                transport[i] = gameDictionary?.CreateTransport();
                ++i;
            }

            return transport;
        }

        #region Guid

        public static TGuid PrepareSelected(this IBaseSingleSelector<BLBaseGUID> selector)
        {
            return selector == null ? null : PrepareGuid(selector.SelectedId);
        }

        #endregion

        public static BLBirthday GetBirthday(this TBirthday birthday)
        {
            return birthday == null ? null : new BLBirthday(birthday);
        }

        public static TBirthday PrepareBirthday(BLBirthday birthday)
        {
            return birthday?.CreateTransport();
        }

        public static BLBaseGUID GetBooleanGuid(bool? value)
        {
            if (value == null)
            {
                return BooleanGuids.Empty;
            }

            // Maps null, true and false to the three BooleanGuids values that PrepareNullableBool
            // reads back.
            return value.Value ? BooleanGuids.True : BooleanGuids.False;
        }

        public static bool? PrepareNullableBool(this BLBaseGUID value)
        {
            if (value == null || value.Equals(BooleanGuids.Empty))
            {
                return null;
            }

            if (value.Equals(BooleanGuids.True))
            {
                return true;
            }

            if (value.Equals(BooleanGuids.False))
            {
                return false;
            }

            // Any guid other than the three BooleanGuids values throws TorsatraException, so a
            // guid built some other way must match one of them by Equals.
            throw new TorsatraException("Unsupported boolean guid: " + value);
        }

        /// <summary>
        /// Optimized version for types selectors. See <see cref="PrepareNullableBool(BLBaseGUID)"/> for more details.
        /// </summary>
        public static bool? PrepareNullableBool(this TypesSelector selector)
        {
            // selector must be non-null, and Selected is cast to BLBaseGUID, which throws
            // InvalidCastException for another type; a null selection returns null.
            return PrepareNullableBool((BLBaseGUID)selector.Selected);
        }

        #region Currency

        public static List<CurrencyMoney> GetCurrencyMoneysArray(this TCurrencyMoney[] tCurrencyMoneys)
        {
            // An empty input gives null rather than an empty list; otherwise each element is
            // wrapped in order.
            if (tCurrencyMoneys.IsEmpty())
            {
                return null;
            }

            var currencyMoneys = new List<CurrencyMoney>(tCurrencyMoneys.Length);
            foreach (var tCurrencyMoney in tCurrencyMoneys)
            {
                currencyMoneys.Add(new CurrencyMoney(tCurrencyMoney));
            }

            return currencyMoneys;
        }

        public static TCurrencyMoney[] PrepareCurrencyMoneysArray(this IReadOnlyList<CurrencyMoney> currencyMoneys)
        {
            // Null or empty input gives null; otherwise each money builds its own transport in
            // list order.
            return currencyMoneys == null || !currencyMoneys.Any()
                       ? null
                       : currencyMoneys.Select(currencyMoney => currencyMoney.CreateTransport()).ToArray();
        }
        #endregion

        #region Localized string

        public static Dictionary<LanguageCode, string> GetLocalizedStrings(this TLocalizedString[] tLocalizedStrings)
        {
            var result = new Dictionary<LanguageCode, string>();
            if (!tLocalizedStrings.IsEmpty())
            {
                foreach (var tLocalizedString in tLocalizedStrings)
                {
                    // Add throws ArgumentException if two entries map to the same language after
                    // Create. An empty input still returns an empty dictionary rather than null.
                    result.Add(tLocalizedString.language.Create(), tLocalizedString.value);
                }
            }

            return result;
        }

        public static string GetLocalizedString(this TLocalizedString[] transport, IServer server)
        {
            // The fallback order is the server's default language from the session options, then
            // English, then the first non-empty value in dictionary enumeration order, and null if
            // none is found. With no default-language entry and English "Hi" present, "Hi" is
            // returned. An entry found by either key is returned even if its text is empty.
            var defaultLanguage = SessionDataCache.Instance[server].Options.DefaultLanguageCode;
            var localizedStrings = GetLocalizedStrings(transport);
            if (localizedStrings.ContainsKey(defaultLanguage))
            {
                return localizedStrings[defaultLanguage];
            }

            if (localizedStrings.ContainsKey(LanguageCode.English))
            {
                return localizedStrings[LanguageCode.English];
            }

            return localizedStrings.Values.FirstOrDefault(value => !string.IsNullOrEmpty(value));
        }

        public static TLocalizedString[] PrepareLocalizedStrings(this IDictionary<LanguageCode, string> localizedStrings)
        {
            if (localizedStrings.IsEmpty())
            {
                return null;
            }

            // The array is filled in dictionary enumeration order; an empty input gives null
            // rather than an empty array.
            var tLocalizedStrings = new TLocalizedString[localizedStrings.Count];

            int i = 0;
            foreach (var localizedString in localizedStrings)
            {
                var tLocalizedString = new TLocalizedString();
                tLocalizedString.language = localizedString.Key.ConvertToTransport();
                tLocalizedString.value = localizedString.Value;
                tLocalizedStrings[i++] = tLocalizedString;
            }

            return tLocalizedStrings;
        }
        #endregion

        #region Nullable bool

        internal static BLBaseGUID GetNullableBool(bool? value)
        {
            if (value == null)
            {
                return BLBaseGUID.EmptyGuid;
            }

            // True and false become the guids (0, 1) and (0, 0), the same pairs
            // GetBoolTypesSelector uses, and null becomes EmptyGuid.
            return value.GetValueOrDefault() ? new BLBaseGUID(0L, 1L) : new BLBaseGUID(0L, 0L);
        }
        #endregion
        public static string GetDictionaryValueByKey(string dictionaryId, TGuid key, IServer server)
        {
            // The dictionary is fetched before the key is checked, so the lookup runs even for a
            // null key.
            var dictionary = AllDictionaries.Instance.GetDictionary(dictionaryId, server);
            if (key == null)
            {
                // In test mode a null key is raised through ProcessError as a LogicException;
                // otherwise it is only logged. Either way the ErrorString text is returned and no
                // exception is thrown here.
                if (ClientSettingsConfig.Instance.IsTestMode)
                {
                    MessageHelper.ProcessError(new LogicException("Key is NULL"));
                }
                else
                {
                    MessageHelper.LogGUIError("Key is NULL");
                }

                return new ErrorString().ToString();
            }

            // The transport key is turned into a base guid for the dictionary indexer.
            return dictionary[key.GetBaseGUID()];
        }

        public static string ProcessXmlValidString(TXmlValidString xmlString, bool isMultiStringResult = false)
        {
            if (xmlString == null)
            {
                return null;
            }

            // A value with no error information is returned unchanged.
            if (string.IsNullOrEmpty(xmlString.errorInfo))
            {
                return xmlString.value;
            }

            // Multi-line results separate the parts with newlines and single-line results with
            // spaces. For example, errorInfo "E" and value "V" on one line give "INVALID DATA
            // FOUND. Error information: E Filtered data: V".
            string separator = isMultiStringResult ? "\n" : " ";
            return $"INVALID DATA FOUND.{separator}Error information: {xmlString.errorInfo}{separator}Filtered data:{separator}{xmlString.value}";
        }

        public static TAttributeState[] PrepareAttributeStates(this IReadOnlyCollection<KeyValuePair<BLBaseGUID, bool?>> ids)
        {
            // Each pair maps its key to the attribute guid and copies the nullable flag as it is,
            // in collection order; ids must be non-null.
            return ids.Select(
                attributeState => new TAttributeState
                    {
                        attribute = PrepareGuid(attributeState.Key),
                        enabled = attributeState.Value
                    }).
                ToArray();
        }

        public static TAttributeState[] PrepareAttributeStates(this AttributeStateFilter filter)
        {
            // filter must be non-null; its selected pairs are converted by the overload above.
            return PrepareAttributeStates(filter.GetSelectedIds());
        }

        #region Date time list

        public static ICollection<TimeSpan> GetTimeSpans(TTime[] transport)
        {
            // Seconds are always zero because TTime carries only hour and minute; a null array
            // gives null.
            return transport?.Select(time => new TimeSpan(time.hour, time.minute, 0)).ToList();
        }

        public static TTime[] PrepareTimes(ICollection<TimeSpan> times)
        {
            // Only the Hours and Minutes components are sent, so days and seconds are lost: 1 day
            // 02:03:04 becomes hour 2, minute 3.
            return times?.Select(
                               time => new TTime
                                   {
                                       hour = time.Hours,
                                       minute = time.Minutes
                                   }).
                          ToArray();
        }

        #endregion

        public static BLCaptcha GetCaptcha(TCaptcha transport)
        {
            return transport == null ? null : new BLCaptcha(transport);
        }

        public static WeekDays GetWeekDays(int[] tDayOfWeeks)
        {
            if (tDayOfWeeks == null)
            {
                // A null transport gives an empty WeekDays, not null.
                return new WeekDays();
            }

            // Transport days are 1-based positions in the DateTimeConstants.DayOfWeeks order, not
            // DayOfWeek numbers, so [1, 3] picks the first and third entries of that list.
            var allDaysOfWeek = new List<DayOfWeek>(DateTimeConstants.DayOfWeeks);
            var resultedDaysOfWeek = new List<DayOfWeek>();

            foreach (var dayOfWeekIndex in tDayOfWeeks)
            {
                var index = dayOfWeekIndex - 1;
                // Index 0, negative values and anything past the list's count throw
                // ArgumentOutOfRangeException. Repeated indices are added again, in input order.
                if (index < 0 || index >= allDaysOfWeek.Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(tDayOfWeeks));
                }

                resultedDaysOfWeek.Add(allDaysOfWeek[index]);
            }

            return new WeekDays(resultedDaysOfWeek);
        }

        public static int[] PrepareWeekDays(WeekDays dayOfWeeks)
        {
            // A set with no days gives null, the same as a null set.
            if (dayOfWeeks == null || !dayOfWeeks.DaysOfWeek.Any())
            {
                return null;
            }

            var allDaysOfWeek = new List<DayOfWeek>(DateTimeConstants.DayOfWeeks);
            // Each day's position in DayOfWeeks plus one, the inverse of GetWeekDays. A day
            // missing from that list maps to 0, which GetWeekDays rejects.
            return dayOfWeeks.DaysOfWeek.Select(dayOfWeek => allDaysOfWeek.IndexOf(dayOfWeek) + 1).ToArray();
        }

        public static IReadOnlyDictionary<BLBaseGUID, bool?> ConvertToDictionaryAttributes(this TAttributeState[] dictionary)
        {
            if (dictionary == null)
            {
                return new Dictionary<BLBaseGUID, bool?>();
            }

            // Two entries with the same attribute guid make ToDictionary throw ArgumentException;
            // a null array gives an empty dictionary.
            return dictionary.ToDictionary(attribute => attribute.attribute.GetBaseGUID(), attribute => attribute.enabled);
        }

        public static Money GetMoney(this TPocketMoney pocketMoney, BLWalletPocket walletPocket, bool extendedPrecision = false)
        {
            // A null transport becomes zero with no wallet, no pocket and standard precision.
            // Otherwise the pocket guid is mapped to a pocket type by a PocketTypesEnumConverter
            // built for walletPocket.
            return pocketMoney == null
                       ? new Money(decimal.Zero, null, null, false)
                       : new Money(GetDecimal(pocketMoney.value), pocketMoney.wallet.GetBaseGUID(),
                                   new PocketTypesEnumConverter(walletPocket).CreateEnum(pocketMoney.pocket.GetBaseGUID()),
                                   extendedPrecision);
        }

        /// <summary>
        /// A null transport reads as zero, so the result is never null whatever allowNull says;
        /// GetMoneyNullable keeps the null.
        /// </summary>
        public static Money GetMoney(this TMoney money, bool extendedPrecision = false, bool allowNull = false, bool hideZero = false)
        {
            // TMoney has no pocket, so Cash is always assumed. With hideZero a zero amount is kept
            // without its wallet, and a zero without a wallet is shown blank.
            return money == null || hideZero && GetDecimal(money.value) == decimal.Zero
                       ? new Money(decimal.Zero, null, PocketType.Cash, false)
                       : new Money(GetDecimal(money.value), money.wallet.GetBaseGUID(), PocketType.Cash, extendedPrecision);
        }

        public static TPocketMoney PreparePocketMoney(this Money money, BLWalletPocket walletPocket)
        {
            var pocketType = money.Pocket;
            // The pocket is optional: a null pocket sends a null guid, otherwise a converter for
            // walletPocket maps the enum back to its id, the reverse of GetMoney(TPocketMoney).
            return new TPocketMoney
                        {
                            value = PrepareDecimal(money.Value),
                            wallet = PrepareGuid(money.Wallet),
                            pocket = pocketType == null
                                         ? null
                                         : PrepareGuid(new PocketTypesEnumConverter(walletPocket).CreateId(pocketType.Value))
                        };
        }

        public static TMoney[] PrepareMoneyArray(IReadOnlyList<Money> moneyCollection)
        {
            // Only value and wallet are sent, so any pocket on the money is dropped; the list must
            // be non-null.
            return moneyCollection.Select(money => PrepareMoney(money.Value, money.Wallet)).ToArray();
        }

        public static TMoney PrepareMoney(this decimal decimalValue, BLBaseGUID wallet)
        {
            // A null wallet becomes a null transport guid through PrepareGuid's null-conditional
            // call.
            return new TMoney
                       {
                           value = PrepareDecimal(decimalValue),
                           wallet = PrepareGuid(wallet)
                       };
        }

        public static Money? GetMoneyNullable(this TMoney tMoney)
        {
            // Unlike GetMoney, a null transport stays null; a non-null one goes through GetMoney
            // with its default flags.
            return tMoney == null ? (Money?)null : GetMoney(tMoney);
        }

        public static TMoney PrepareMoney(this Money? money)
        {
            return !money.HasValue ? null : PrepareMoney(money.Value.Value, money.Value.Wallet);
        }

        public static TMoney PrepareMoney(this decimal? money)
        {
            // A bare decimal carries no wallet, so the transport wallet is null.
            return !money.HasValue ? null : PrepareMoney(money.Value, null);
        }

        /// <summary>
        /// Can return null in case when some data is invalid (local data was changed).
        /// </summary>
        public static TMoney[] PrepareMoneyArray(IBaseMultiSelector selector)
        {
            // PrepareArray runs with checkAll and checkNone on, so a full or empty selection gives
            // null. The selected ids must be boxed decimals for the cast, and each becomes a
            // TMoney with no wallet.
            var decimals = PrepareArray<decimal>(selector);
            if (decimals == null)
            {
                return null;
            }

            return decimals.Select(value => PrepareMoney(value)).ToArray();
        }

        public static Instant GetInstant(this TDateTime dateTime)
        {
            var parseResult = ParseInstant(dateTime);
            if (parseResult.Success)
            {
                return parseResult.Value;
            }

            // A parse failure surfaces as the exception held in the ParseResult; ParseInstant
            // tests a value without throwing.
            throw parseResult.Exception;
        }

        public static ParseResult<Instant> ParseInstant(this TDateTime dateTime)
        {
            // dateTime must be non-null. The extended ISO pattern reads UTC instants ending in Z
            // with up to nine fractional digits, the same pattern PrepareDateTime(Instant?)
            // writes.
            return InstantPattern.ExtendedIso.Parse(dateTime.value);
        }

        public static TDateTime PrepareDateTime(this Instant? instant)
        {
            // Formatted with the same pattern ParseInstant reads, so a value round-trips;
            // fractional digits appear only when they are non-zero.
            return instant == null
                       ? null
                       : new TDateTime
                             {
                                 value = InstantPattern.ExtendedIso.Format(instant.Value)
                             };
        }

        public static LocalDate GetLocalDate(this TDate date)
        {
            // date must be non-null, and NodaTime's LocalDate constructor throws
            // ArgumentOutOfRangeException for an impossible date such as day 31 in a 30-day month.
            return new LocalDate(date.year, date.month, date.day);
        }

        public static TDate PrepareDate(this LocalDate? date)
        {
            return date == null
                       ? null
                       : new TDate
                             {
                                 year = date.Value.Year,
                                 month = date.Value.Month,
                                 day = date.Value.Day
                             };
        }

        public static LocalTime GetLocalTime(TTime time)
        {
            // Seconds are zero; an hour or minute out of range makes the LocalTime constructor
            // throw ArgumentOutOfRangeException.
            return new LocalTime(time.hour, time.minute);
        }

        public static TTime PrepareTime(LocalTime time)
        {
            // Seconds and anything smaller are dropped.
            return new TTime
                       {
                           hour = time.Hour,
                           minute = time.Minute
                       };
        }

        public static TCurrencyCode[] PrepareCurrencyCodeArray(ListSelector selector)
        {
            // PrepareArray's rules for full and empty selections apply, so currencies can be null
            // here, and the selected ids must be CurrencyCode values for the cast.
            var currencies = PrepareArray<CurrencyCode>(selector);
            return currencies.ConvertToTransport();
        }
    }
}
