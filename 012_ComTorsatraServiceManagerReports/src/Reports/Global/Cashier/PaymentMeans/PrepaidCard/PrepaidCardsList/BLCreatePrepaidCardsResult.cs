/*
 * Read-only view of the server's answer to a card creation request. It holds the expiration date,
 * the nominal price as a decimal, the series, a success flag and, when the server returned one,
 * the stored file content.
 */
using System;
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . Reports . Reports . Users . Common . Documents;
using Com . Torsatra . ServiceManager . TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLCreatePrepaidCardsResult
{
    private readonly DateTime expirationDate;
    private readonly BLStoredFileContent? fileContent;
    private readonly decimal nominalPrice;
    private readonly string? series;
    private readonly bool success;

    /// <summary>
    /// The constructor is protected, so code outside this class and its subclasses cannot create an
    /// instance with new.
    /// </summary>
    protected BLCreatePrepaidCardsResult (TCreatePrepaidCardsResult createPrepaidCardsResult, IServer server)
    {
        expirationDate = TLConverterBase.GetDateTime (createPrepaidCardsResult.expirationDate);
        // The file content is wrapped only when the transport carries one. Otherwise FileContent
        // stays null, and readers must allow for that.
        if (createPrepaidCardsResult.fileContent != null)
        {
            fileContent = new BLStoredFileContent (createPrepaidCardsResult.fileContent);
        }

        nominalPrice = createPrepaidCardsResult.nominalPrice.GetDecimal ();
        series = createPrepaidCardsResult.series;
        success = createPrepaidCardsResult.success;
    }

    public DateTime ExpirationDate => expirationDate;

    public BLStoredFileContent? FileContent => fileContent;

    public decimal NominalPrice => nominalPrice;

    public string? Series => series;

    public bool Success => success;
}
