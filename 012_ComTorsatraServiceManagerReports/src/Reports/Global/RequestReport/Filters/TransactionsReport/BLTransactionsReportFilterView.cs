/*
 * Shows a saved transactions report filter as label and value pairs. The constructor formats each
 * transport field once into a string or a nullable tuple, using the same dictionary keys as
 * BLTransactionsReportFilter, so ids resolve to the same names. Properties returns the pairs in
 * the same order and with the same labels as that filter's GetOrderProperties and DisplayText
 * attributes.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;

internal class BLTransactionsReportFilterView : BLBaseReportFilterView
{
    private readonly string reportPeriod;
    private readonly string trackId;
    /// <summary>
    /// Multi-value criteria carry IsSelectedAll next to the resolved names, and a null tuple stands
    /// for whatever the formatter returned for that field.
    /// </summary>
    private readonly (bool IsSelectedAll, IReadOnlyList<string> Values)? paymentSystems;
    private readonly (bool IsSelectedAll, IReadOnlyList<string> Values)? statuses;
    private readonly (bool IsSelectedAll, IReadOnlyList<string> Values)? operationType;
    private readonly (bool IsSelectedAll, IReadOnlyList<string> Values)? userTypes;
    private readonly string userLoginMask;
    private readonly string initiatorAccountMask;
    private readonly string externalId;
    private readonly string paymentMeansNumber;
    private readonly string shortId;
    private readonly (bool IsSelectedAll, IReadOnlyList<string> Values)? face;
    private readonly (bool IsSelectedAll, IReadOnlyList<string> Values)? currency;

    public BLTransactionsReportFilterView(TTransactionsReportFilterView transport, IServer server) : base(transport,
        server)
    {
        reportPeriod = FormatDateRange(transport.reportPeriod);
        // Each FormatDictionary call receives both the chosen ids and the transport's all-selected
        // flag.
        paymentSystems = FormatDictionary("SYNTH_PAYMENT_SYSTEMS", transport.paymentSystems,
            transport.allPaymentSystems);
        statuses = FormatDictionary("DYID_TRANSACTION_STATUSES", transport.statuses,
            transport.allStatuses);
        operationType = FormatDictionary("DYID_TRANSACTION_OPERATIONS", transport.operationTypes,
            transport.allOperationTypes);
        userTypes = FormatDictionary("DYID_USER_TYPE", transport.userTypes, transport.allUserTypes);
        face = FormatFaces(transport.faces, transport.allFaces);
        currency = FormatCurrencyNames(transport.currencies, transport.allCurrencies);

        trackId = FormatGuid(transport.trackId);
        // Free-text criteria are copied as stored, with no formatting.
        externalId = transport.externalId;
        // The nullable short ID is turned into a string by FormatNullable.
        shortId = FormatNullable(transport.shortId);
        userLoginMask = transport.userLoginMask;
        initiatorAccountMask = transport.initiatorAccountMask;
        paymentMeansNumber = transport.paymentMeansNumber;
    }

    /// <summary>
    /// A collection expression in an expression-bodied property builds a new list on every read.
    /// </summary>
    public override IReadOnlyList<(string, object)> Properties =>
    [
        ("Reporting period", reportPeriod),
        ("Currency", currency),
        ("User type", userTypes),
        ("User login mask", userLoginMask),
        ("Short ID", shortId),
        ("Payment systems", paymentSystems),
        ("Payment means number", paymentMeansNumber),
        ("Statuses", statuses),
        ("Operation", operationType),
        ("Internal ID", trackId),
        ("External ID", externalId),
        ("Initiator login mask", initiatorAccountMask),
        ("Face", face)
    ];
}
