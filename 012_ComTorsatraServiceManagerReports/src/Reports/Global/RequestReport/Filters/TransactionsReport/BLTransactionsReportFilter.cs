/*
 * Holds the editable criteria for the transactions request report and turns them into a transport
 * filter. The server constructor creates a date range, a face filter and five list selectors, each
 * built by TLConverter from a dictionary key and the server. The properties carry display, feature
 * and edit-mask attributes. CreateTransport converts every property through a TLConverter helper
 * chosen by its type. GetOrderProperties gives the display order, which matches the labels in
 * BLTransactionsReportFilterView.Properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;

internal class BLTransactionsReportFilter : BLBaseRequestReportFilter
{
    public BLTransactionsReportFilter(IServer server) : base(server)
    {
        ReportPeriod = new BLDateTimeRange();
        PaymentSystems = TLConverter.GetListSelector("SYNTH_PAYMENT_SYSTEMS", server);
        Statuses = TLConverter.GetListSelector("DYID_TRANSACTION_STATUSES", server);
        OperationType = TLConverter.GetListSelector("DYID_TRANSACTION_OPERATIONS", server);
        UserTypes = TLConverter.GetListSelector("DYID_USER_TYPE", server);
        Face = new FaceFilter(server);
        Currency = TLConverter.GetListSelector("SYNTH_CURRENCY", server);
    }

    /// <summary>
    /// With no initialisation, every reference property stays null and ShortId has no value, and
    /// the range and selectors are never built.
    /// </summary>
    protected BLTransactionsReportFilter()
    {
    }

    [DisplayText("Reporting period")]
    public BLDateTimeRange ReportPeriod { get; set; }

    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public ListSelector Currency { get; set; }

    /// <summary>
    /// The internal ID is kept as a BLBaseGUID, and the TrackId string property only converts to
    /// and from it.
    /// </summary>
    private BLBaseGUID trackId;

    [DisplayText("Internal ID")]
    [EditMaskString(EditMaskKeys.Guid)]
    public string TrackId
    {
        // Each read formats the stored Guid, and each write parses the input through
        // BLHelper.StringToGuid into the field.
        get => BLHelper.GuidToShortString(trackId);
        set => trackId = BLHelper.StringToGuid(value);
    }

    [DisplayText("Payment systems")]
    public ListSelector PaymentSystems { get; set; }

    [DisplayText("Statuses")]
    public ListSelector Statuses { get; set; }

    [DisplayText("Operation")]
    public ListSelector OperationType { get; set; }

    [DisplayText("User type")]
    [Feature(FeatureOperator.Or, FeatureKeys.AFFILIATE, FeatureKeys.AGENTS)]
    public ListSelector UserTypes { get; set; }

    [DisplayText("User login mask")]
    [EditMaskString(EditMaskKeys.NickMask)]
    public string UserLoginMask { get; set; }

    [DisplayText("Initiator login mask")]
    [EditMaskString(EditMaskKeys.NickMask)]
    public string InitiatorAccountMask { get; set; }

    [DisplayText("External ID")]
    [EditMaskString(EditMaskKeys.Id)]
    public string ExternalId { get; set; }

    [DisplayText("Payment means number")]
    [EditMaskString(EditMaskKeys.Id)]
    public string PaymentMeansNumber { get; set; }

    /// <summary>
    /// A null value means no short ID was entered, and CreateTransport passes it through unchanged.
    /// </summary>
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    [EditMaskString(EditMaskKeys.Integer11)]
    public int? ShortId { get; set; }

    [DisplayText("Face")]
    public FaceFilter Face { get; set; }

    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_TRANSACTIONS;

    /// <summary>
    /// Strings go through PrepareString, selectors become Guid arrays, currency becomes a
    /// currency-code array and faces become network names. trackId is read from the field rather
    /// than the TrackId string, so it skips a Guid-to-string-to-Guid round trip.
    /// </summary>
    public override TReportFilter CreateTransport()
    {
        return new TTransactionsReportFilter
        {
            reportPeriod = TLConverter.PrepareDateRange(ReportPeriod),
            currency = TLConverter.PrepareCurrencyCodeArray(Currency),
            statuses = TLConverter.PrepareGUIDArray(Statuses),
            paymentSystems = TLConverter.PrepareGUIDArray(PaymentSystems),
            operationType = TLConverter.PrepareGUIDArray(OperationType),
            initiatorAccountMask = TLConverter.PrepareString(InitiatorAccountMask),
            userLoginMask = TLConverter.PrepareString(UserLoginMask),
            userTypes = TLConverter.PrepareGUIDArray(UserTypes),
            externalId = TLConverter.PrepareString(ExternalId),
            paymentMeansNumber = TLConverter.PrepareString(PaymentMeansNumber),
            face = TLConverter.PrepareNetworkNamesArray(Face),
            trackId = TLConverter.PrepareGuid(trackId),
            shortId = ShortId
        };
    }

    /// <summary>
    /// This order differs from the declaration order and must stay in step with the label order in
    /// BLTransactionsReportFilterView.Properties, so the create screen and the view screen list
    /// fields the same way.
    /// </summary>
    public override string[] GetOrderProperties() =>
    [
        nameof(ReportPeriod),
        nameof(Currency),
        nameof(UserTypes),
        nameof(UserLoginMask),
        nameof(ShortId),
        nameof(PaymentSystems),
        nameof(PaymentMeansNumber),
        nameof(Statuses),
        nameof(OperationType),
        nameof(TrackId),
        nameof(ExternalId),
        nameof(InitiatorAccountMask),
        nameof(Face)
    ];
}
