/*
 * Collects the choices for creating a batch of prepaid cards and maps them to
 * TCreatePrepaidCardsArgs. The constructor sets the defaults: one card, no expiration date and the
 * current UTC year. It also loads the month selector from the DYID_MONTHS dictionary through the
 * server. Currency, nominal price, series and the export flag are set through setter methods.
 * CreateTransport reads whatever these hold at the moment it is called, so they must be set first.
 */
using Com . Torsatra . ServiceManager . BizLogic . Interfaces;
using Com . Torsatra . ServiceManager . Helpers;
using Com . Torsatra . ServiceManager . ReportsBase . Selectors;
using Com . Torsatra . ServiceManager . Reports . Common . Currencies;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . TransportLayer;
using Com . Torsatra . ServiceManager . BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLCreatePrepaidCardsArgs : ITransportable<TCreatePrepaidCardsArgs>
{
    private CurrencyCode currencyCode;
    private bool exportToFile = false;
    /// <summary>
    /// No member assigns this field, so every transport built here carries extendSeriesIfExists as
    /// true.
    /// </summary>
    private readonly bool extendSeriesIfExists = true;
    private Money nominalPrice;
    private string series;

    public BLCreatePrepaidCardsArgs (IServer server)
    {
        Quantity = 1;
        EmptyExpirationDate = true;
        // The default year uses the UTC date, not the local date, so near midnight on New Year the
        // two can differ.
        Year = TimeZoneManager.Instance.GetUtcToday ().Year;
        Month = TLConverter.GetTypesSelector ("DYID_MONTHS", server, true);
    }

    public int Year
    { get; set; }

    public int Quantity
    { get; set; }

    public bool EmptyExpirationDate { get; set; }

    public void SetCurrencyCode (CurrencyCode currencyCode)
    {
        this.currencyCode = currencyCode;
    }

    public TypesSelector Month
    { get; }

    public void SetExportToFile (bool newExportToFile)
    {
        exportToFile = newExportToFile;
    }

    public void SetNominalPrice (Money newNominalPrice)
    {
        nominalPrice = newNominalPrice;
    }

    public void SetSeries (string newSeries)
    {
        series = newSeries;
    }

    public TCreatePrepaidCardsArgs CreateTransport ()
    {
        var args = new TCreatePrepaidCardsArgs
        {
            currency = currencyCode.ConvertToTransport ()
        };

        // Expiration year and month are sent only after EmptyExpirationDate is cleared. With the
        // constructor default of true, both transport fields stay unset whatever Year and Month
        // hold.
        if (!EmptyExpirationDate)
        {
            args.expirationYear = Year;
            args.expirationMonth = Month.PrepareSelected ();
        }

        args.exportToFile = exportToFile;
        args.extendSeriesIfExists = extendSeriesIfExists;
        args.nominalPrice = TLConverter.PrepareMoney (nominalPrice);
        args.quantity = Quantity;
        // Series is passed to PrepareString even when SetSeries was never called, so the helper
        // receives null in that case.
        args.series = series.PrepareString ();

        return args;
    }
}
