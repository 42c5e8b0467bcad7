/*
 * Filter for the prepaid card list. It extends BLPrepaidCardsBaseFilter with card number, series,
 * creator, owner, activator, status and creation and activation date ranges. Each property is
 * stored in a private field. InitFilter copies those fields into a TPrepaidCardListFilter and then
 * lets the base class fill its own part. GetTransport creates that transport object and runs
 * InitFilter on it. There are three constructors: one built from a server, one for deserialization
 * and a parameterless one.
 */
using System;
using System.Runtime . Serialization;
using System . Collections . Generic;
using Com . Torsatra . ServiceManager . BaseUI;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . Reports . Reports . Global . Cashier . PaymentMeans . PrepaidCard . Common;
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . TransportLayer;
using Com . Torsatra . ServiceManager . ReportsBase . Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

/// <summary>
/// Being Serializable with a SerializationInfo constructor lets the filter be restored through the
/// base class's deserialization path.
/// </summary>
[Serializable]
[Paging]
[ClassVersion ("1.6")]
internal class BLPrepaidCardFilter : BLPrepaidCardsBaseFilter
{
    private BLDateTimeRange? activationDate;
    private string? activator;
    private string? cardNumber;
    private BLDateTimeRange? creationDate;
    private string? creator;
    /// <summary>
    /// Status choices come from DYID_PREPAID_CARD_STATUS, the same dictionary BLPrepaidCard uses
    /// for its Status column.
    /// </summary>
    [DictionarySelector ("DYID_PREPAID_CARD_STATUS", true)]
    private ListSelector? status;
    private string? owner;
    private string? seriesNumber;
    protected BLPrepaidCardFilter (IServer server) : base (server) { }

    protected BLPrepaidCardFilter (SerializationInfo si, StreamingContext ctx) : base (si, ctx) { }

    protected BLPrepaidCardFilter () { }

    protected override TBaseFilter InitFilter (TBaseFilter baseFilter)
    {
        // The cast requires a TPrepaidCardListFilter. Any other TBaseFilter throws
        // InvalidCastException.
        var prepaidCardListFilter = (TPrepaidCardListFilter) baseFilter;
        // Fields are copied without null checks here. Each conversion helper receives the raw,
        // possibly null, value.
        prepaidCardListFilter.activationDate = activationDate.PrepareDateRange (false);
        prepaidCardListFilter.activator = activator.PrepareString ();
        prepaidCardListFilter.cardNumber = cardNumber.PrepareString ();
        prepaidCardListFilter.creationDate = creationDate.PrepareDateRange (false);
        prepaidCardListFilter.creator = creator.PrepareString ();
        prepaidCardListFilter.status = status.PrepareGUIDArray ();
        prepaidCardListFilter.owner = owner.PrepareString ();
        prepaidCardListFilter.seriesNumber = seriesNumber.PrepareString ();

        // The base class fills its own fields last, and its return value becomes this method's
        // result.
        return base.InitFilter (prepaidCardListFilter);
    }

    public override object GetTransport ()
    {
        var transportData = new TPrepaidCardListFilter ();
        // The return value is discarded. The fields set by InitFilter live on transportData
        // itself, which is what gets returned.
        _ = InitFilter (transportData);
        return transportData;
    }

    [DescriptionText ("Utilization/Cancelation\nperiod")]
    [FilterCategory]
    [DisplayText ("Utilization/Cancelation\ndate period")]
    public BLDateTimeRange? ActivationDate
    {
        get => activationDate; set => activationDate = value;
    }

    [FilterCategory]
    [DisplayText ("Utilized/Canceled by")]
    [EditMaskString (EditMaskKeys.Login)]
    public string? Activator
    {
        get => activator; set => activator = value;
    }

    [FilterCategory]
    [DisplayText ("Card number")]
    [EditMaskString (EditMaskKeys.NumericData)]
    public string? CardNumber
    {
        get => cardNumber; set => cardNumber = value;
    }

    [DescriptionText ("Creation period")]
    [FilterCategory]
    [DisplayText ("Creation date period")]
    public BLDateTimeRange? CreationDate
    {
        get => creationDate; set => creationDate = value;
    }

    [FilterCategory]
    [DisplayText ("Creator")]
    [EditMaskString (EditMaskKeys.Login)]
    public string? Creator
    {
        get => creator; set => creator = value;
    }

    [FilterCategory]
    [DisplayText ("Status")]
    public ListSelector? Status
    {
        get => status; set => status = value;
    }

    [FilterCategory]
    [DisplayText ("Owner")]
    [EditMaskString (EditMaskKeys.Login)]
    public string? Owner
    {
        get => owner; set => owner = value;
    }

    [FilterCategory]
    [DisplayText ("Series number")]
    [EditMaskString (EditMaskKeys.AlphaNumericalDataNoSpacesUnicode)]
    public string? SeriesNumber
    {
        get => seriesNumber; set => seriesNumber = value;
    }

    /// <summary>
    /// These are plain strings, not nameof, so renaming a property also means editing this list.
    /// "Wallets" is not declared in this class.
    /// </summary>
    public override string[] GetOrderProperties () =>
    [
        "Wallets",
        "CreationDate",
        "ActivationDate",
        "CardNumber",
        "Creator",
        "Owner",
        "Activator",
        "Status",
        "SeriesNumber"
    ];
}
