/*
 * Turns the transport values of a report filter into readable text, such as names, ranges and
 * yes/no captions. The constructor takes the session data, server dictionaries and format provider
 * for the given server, and the instance helpers read them later. Most helpers return null for
 * null or empty input, turn transport ids into base GUIDs, and look them up in a name dictionary.
 * Single-id lookups give "Unknown" for an absent id. List lookups drop absent ids and return an
 * (IsAll, Items) pair. Every range helper goes through one generic FormatRange, which picks the
 * wording from which bounds are present.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

internal abstract partial class BLBaseReportFilterView
{
    protected readonly IServer server;

    protected readonly BLSessionData sessionData;

    private readonly ServerDictionaries serverDictionaries;

    private const string RANGE_FORMAT = "{0} – {1}";

    private const string FROM_RANGE_FORMAT = "up to {0}";

    private const string TO_RANGE_FORMAT = "{0} and more";

    private const string YEAR_MONTH_FORMAT = "{0} {1}";

    private const string UNKNOWN = "Unknown";

    protected BLBaseReportFilterView(TReportFilterView transport, IServer server)
    {
        this.server = server;
        // The session data and dictionaries are looked up once per instance, so the helpers below
        // format against the state these caches hold for this server at construction time.
        sessionData = SessionDataCache.Instance[server];
        serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
        // The server's format provider is used only where it is passed on explicitly, as in
        // FormatMoneyRange. The other range helpers format with a null provider, which means the
        // current culture.
        FormatProvider = sessionData.ServerFormatProvider;
    }

    protected FeatureManager FeatureManager => FeatureManager.Instance;

    protected BLConstants Constants => sessionData.Constants;

    protected BLGamesConfig GamesConfig => sessionData.GamesConfig;

    public IFormatProvider FormatProvider { get; }

    public virtual IReadOnlyList<(string? Name, object? Value)> Properties => null;

    /// <summary>
    /// The base version hands the list back unchanged. The method is virtual so that a subclass can
    /// reorder, drop or add entries before the description is built.
    /// </summary>
    public virtual IReadOnlyList<(string? Name, object? Value)> GetDescriptionProperties(IReadOnlyList<(string? Name, object? Value)> properties)
    {
        return properties;
    }

    protected (bool IsAll, IReadOnlyList<string>? Items)? FormatFaces(string[]? faces, bool isAll)
    {
        if (CollectionUtils.IsEmpty(faces))
        {
            return null;
        }
        // Faces are keyed by their string code and mapped to their Name. Codes missing from the
        // session's faces dictionary are dropped from the list rather than shown as "Unknown".
        return FormatDictionary(sessionData.FacesDictionary.ToDictionary(pair => pair.Key, pair => pair.Value.Name), faces, isAll);
    }

    protected static string? FormatBool(string trueText, string falseText, bool? id)
    {
        if (!id.HasValue)
        {
            return null;
        }
        // A null flag gives null, so callers can tell "not set" apart from an explicit false.
        if (!id.Value)
        {
            return falseText;
        }
        return trueText;
    }

    protected static string? FormatNullable<T>(T? value) where T : struct
    {
        if (!value.HasValue)
        {
            return null;
        }
        // Uses the value's own ToString with the current culture, not FormatProvider.
        return value.ToString();
    }

    protected string? FormatWallet(TGuid? tWalletId)
    {
        if (tWalletId == null)
        {
            return null;
        }
        BLBaseGUID baseGUID = TLConverterBase.GetBaseGUID(tWalletId);
        // The empty GUID counts as "no wallet", so it gives null just like a missing id.
        if (baseGUID.Equals(BLBaseGUID.EmptyGuid))
        {
            return null;
        }
        return sessionData.GetWalletType(baseGUID).Name;
    }

    protected string FormatReportBy(TGuid? fromMonth, int fromYear, TGuid? toMonth, int toYear, TDateRange? reportPeriod)
    {
        // A report period, when present, overrides the month/year bounds. For example, with no
        // period, the result is the start month and year, then the range separator, then the end
        // month and year.
        if (reportPeriod != null)
        {
            return FormatDateRange(reportPeriod);
        }
        string fromText = FormatYearMonth(fromYear, fromMonth);
        string toText = FormatYearMonth(toYear, toMonth);
        return string.Format(RANGE_FORMAT, fromText, toText);
    }

    protected static string? FormatDate(DateTime? dateTime)
    {
        if (!dateTime.HasValue)
        {
            return null;
        }
        // "G" is the general date/time pattern of the current culture, meaning a short date
        // followed by a long time.
        return TLConverterBase.GetDateTime(dateTime).ToString("G");
    }

    protected static string? FormatDateRange(TDateRange? dateRange)
    {
        if (dateRange == null)
        {
            return null;
        }
        return FormatRange(TLConverter.GetDateTimeRange(dateRange));
    }

    protected static string? FormatLongRange(TLongRange? tRange)
    {
        if (tRange == null)
        {
            return null;
        }
        return FormatRange(TLConverter.GetLongRange(tRange));
    }

    protected static string? FormatIntRange(TIntRange? tRange)
    {
        if (tRange == null)
        {
            return null;
        }
        return FormatRange(TLConverter.GetIntRange(tRange));
    }

    protected static string? FormatDecimalRange(TDecimalRange? tRange)
    {
        if (tRange == null)
        {
            return null;
        }
        return FormatRange(TLConverter.GetDecimalRange(tRange));
    }

    private static string? FormatRange<T>(T? from, T? to, IFormatProvider? formatProvider = null) where T : struct
    {
        // The wording depends on which bounds are set. From 5 to 10 gives "5 – 10", and from 5 to
        // 5 gives "5". With only 10 as the upper bound it gives "up to 10", and with only 5 as the
        // lower bound it gives "5 and more".
        if (!from.HasValue && !to.HasValue)
        {
            return null;
        }
        if (!from.HasValue)
        {
            return string.Format(formatProvider, FROM_RANGE_FORMAT, FormatValue(to.Value));
        }
        if (!to.HasValue)
        {
            return string.Format(formatProvider, TO_RANGE_FORMAT, FormatValue(from.Value));
        }
        // The comparison boxes the other bound, so two equal values collapse into one number
        // instead of a range such as "5 – 5".
        if (from.Equals((object?)to))
        {
            return string.Format(formatProvider, "{0}", FormatValue(from));
        }
        return string.Format(formatProvider, RANGE_FORMAT, FormatValue(from), FormatValue(to));
    }

    /// <summary>
    /// A bound is written as it is; the format provider of the range call formats it.
    /// </summary>
    private static object? FormatValue(object? value) => value;

    private static string? FormatRange(BLReadOnlyDateTimeRange range, IFormatProvider? formatProvider = null)
    {
        return FormatRange(range.From, range.To, formatProvider);
    }

    private static string? FormatRange<T>(BaseRange<T> range, IFormatProvider? formatProvider = null) where T : struct
    {
        return FormatRange(range.From, range.To, formatProvider);
    }

    private static Money? CreateMoney(decimal? value, BLBaseGUID walletId)
    {
        if (!value.HasValue)
        {
            return null;
        }
        return new Money(value.Value, walletId, false);
    }

    protected string? FormatMoneyRange(TDecimalRange? tDecimalRange, BLBaseGUID? walletId)
    {
        if (tDecimalRange == null)
        {
            return null;
        }
        // Both bounds are wrapped in Money with the same wallet and formatted with the server's
        // FormatProvider, so amounts follow the server's format settings rather than the current
        // culture.
        BLDecimalRange decimalRange = TLConverter.GetDecimalRange(tDecimalRange);
        Money? from = CreateMoney(decimalRange.From, walletId);
        Money? to = CreateMoney(decimalRange.To, walletId);
        return FormatRange(from, to, FormatProvider);
    }

    protected static (bool IsAll, IReadOnlyList<string>? Items)? FormatArray(string[]? items, bool isAll)
    {
        // Unlike the other list helpers, this one keeps null or empty items and still returns a
        // pair, with no lookup or filtering.
        return (isAll, (IReadOnlyList<string>?)items);
    }

    private static string? FormatDictionary<T>(IDictionary<T, string> dictionary, T? id) where T : class
    {
        if (id == null)
        {
            return null;
        }
        // An id that is absent gives "Unknown" instead of null. Null is kept only for an id that
        // was never set.
        if (!dictionary.ContainsKey(id))
        {
            return UNKNOWN;
        }
        return dictionary[id];
    }

    protected static string? FormatDictionary(IDictionary<BLBaseGUID, string> dictionary, TGuid? tId)
    {
        if (tId == null)
        {
            return null;
        }
        // The transport id is converted to a base GUID before the lookup, because the dictionary
        // is keyed by BLBaseGUID.
        BLBaseGUID baseGUID = TLConverterBase.GetBaseGUID(tId);
        return FormatDictionary(dictionary, baseGUID);
    }

    private IReadOnlyDictionary<BLBaseGUID, string> GetDictionary(string dictionaryId)
    {
        return serverDictionaries.GetDictionary(dictionaryId);
    }

    /// <summary>
    /// Like the single-id overload that takes an IDictionary, this one looks the id up in the server
    /// dictionary. An id that is absent falls back to "Unknown" here.
    /// </summary>
    private string? FormatDictionary(string dictionaryId, BLBaseGUID? id)
    {
        if (id == null)
        {
            return null;
        }
        return GetDictionary(dictionaryId).TryGetValue(id, out string? name) ? name : UNKNOWN;
    }

    protected string? FormatDictionary(string dictionaryId, TGuid? tId)
    {
        if (tId == null)
        {
            return null;
        }
        BLBaseGUID baseGUID = TLConverterBase.GetBaseGUID(tId);
        // The transport id is converted, then looked up in the named server dictionary.
        return FormatDictionary(dictionaryId, baseGUID);
    }

    protected (bool IsAll, IReadOnlyList<string>? Items)? FormatWallets(TGuid?[]? tIds, bool isAll)
    {
        if (CollectionUtils.IsEmpty(tIds))
        {
            return null;
        }
        IReadOnlyList<BLBaseGUID> ids = TLConverterBase.GetGUIDsList(tIds);
        // The dictionary is built from the ids themselves, so every converted id appears in the
        // result with its wallet type name. If the converted list holds a repeated id,
        // ToDictionary throws, because it does not accept repeated keys.
        return FormatDictionary(ids.ToDictionary(id => id, id => sessionData.GetWalletType(id).Name), ids, isAll);
    }

    protected (bool IsAll, IReadOnlyList<string>? Items)? FormatDictionary(string dictionaryId, TGuid?[]? tIds, bool isAll)
    {
        if (CollectionUtils.IsEmpty(tIds))
        {
            return null;
        }
        // Empty input is checked here as well, so the server dictionary is not fetched when there
        // is nothing to look up.
        return FormatDictionary(GetDictionary(dictionaryId), tIds, isAll);
    }

    protected static (bool IsAll, IReadOnlyList<string>? Items)? FormatDictionary(IReadOnlyDictionary<BLBaseGUID, string> dictionary, TGuid?[]? tIds, bool isAll)
    {
        if (CollectionUtils.IsEmpty(tIds))
        {
            return null;
        }
        IReadOnlyList<BLBaseGUID> ids = TLConverterBase.GetGUIDsList(tIds);
        return FormatDictionary(dictionary, ids, isAll);
    }

    private static (bool IsAll, IReadOnlyList<string>? Items)? FormatDictionary<T>(IReadOnlyDictionary<T, string> dictionary, IReadOnlyList<T> ids, bool isAll) where T : class
    {
        // Covers a null list from callers such as FormatGames and FormatValuesGroups, which do not
        // check it themselves.
        if (ids == null || !ids.Any())
        {
            return null;
        }
        // Ids missing from the dictionary are dropped, and the order of the rest is kept. For
        // example, ids A, B and C against a dictionary holding only A and C give the names of A
        // and C. If no id matches, the result is an empty list, not null.
        IReadOnlyList<string> items = ids.Where(dictionary.ContainsKey).Select(id => dictionary[id]).ToList();
        return (isAll, items);
    }

    protected static (bool IsAll, IReadOnlyList<string>? Items)? FormatValuesGroups(IReadOnlyList<BLIdentifiableValuesGroup>? groups, IReadOnlyList<BLBaseGUID>? ids, bool isAll)
    {
        // All groups are merged into one id-to-name map, so an id must not appear in more than one
        // group, because ToDictionary rejects repeated keys.
        return FormatDictionary(groups.SelectMany(valuesGroup => valuesGroup.Values).ToDictionary(pair => pair.Key, pair => pair.Value), ids, isAll);
    }

    protected (bool IsAll, IReadOnlyList<string>? Items)? FormatCountries(TGuid?[]? tIds, bool isAll)
    {
        if (CollectionUtils.IsEmpty(tIds))
        {
            return null;
        }
        // Countries always come from the fixed "SYNTH_COUNTRIES" server dictionary.
        return FormatDictionary(GetDictionary("SYNTH_COUNTRIES"), tIds, isAll);
    }

    protected string? FormatDictionaryBool(string dictionaryId, bool? tId)
    {
        if (!tId.HasValue)
        {
            return null;
        }
        // The flag is first turned into the GUID key that the named dictionary uses for true or
        // false, so the caption comes from server data. A missing entry gives "Unknown".
        BLBaseGUID booleanGuid = TLConverter.GetBooleanGuid(tId);
        return FormatDictionary(dictionaryId, booleanGuid);
    }

    protected static string? FormatGuid(TGuid? tId)
    {
        // The null-conditional yields null whenever the conversion gives no GUID.
        return TLConverterBase.GetBaseGUID(tId)?.ToShortString();
    }

    protected static (bool IsAll, IReadOnlyList<string>? Items)? FormatGames(IDictionary<string, BLBaseGame>? games, string[]? tIds, bool isAll)
    {
        // Only the games map is checked here. A null id array is caught later by the list
        // overload, which returns null.
        if (CollectionUtils.IsEmpty(games))
        {
            return null;
        }
        return FormatDictionary(games.ToDictionary(pair => pair.Key, pair => pair.Value.Caption), tIds, isAll);
    }

    protected string FormatYearMonth(int year, TGuid? tMonthId)
    {
        // A null month id gives a null name, which string.Format writes as empty, leaving only a
        // space before the year. A month id absent from the dictionary gives "Unknown" followed by
        // the year.
        string monthName = FormatDictionary("DYID_MONTHS", tMonthId);
        return string.Format(YEAR_MONTH_FORMAT, monthName, year);
    }

    protected static string GetReportByCaption(bool isReportPeriod)
    {
        if (!isReportPeriod)
        {
            return "Report by months";
        }
        return "Report by period";
    }

    protected (bool IsAll, IReadOnlyList<string>? Items)? FormatCurrencyNames(TCurrencyCode[]? transport, bool isAll)
    {
        List<CurrencyCode> list = CurrencyExtensions.Create(transport);
        if (list.Any())
        {
            // Each code is mapped through the session's CurrencyNames, keeping the order of the
            // request. An empty code list gives null instead of an empty pair.
            return (isAll, list.Select(code => sessionData.CurrencyNames[code]).ToList());
        }
        return null;
    }
}
