/*
 * Holds the state shared between CreatePrepaidCardsActionLogic and the creation form. The logic
 * fills the defaults, limits and combo items, reads the user's input back from the same
 * properties, and uses the three delegate fields for calls in both directions.
 */
using System.Windows;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //---------------------------------------------------------------------- 
  internal class CreatePrepaidCardsBean
  {
    /// <summary>
    /// Set by the logic to its CreateCards method; invoking it validates the price and sends the
    /// create request.
    /// </summary>
    public SimpleHandler CreateCards;
    /// <summary>
    /// Invoked with the currency loading outcome; Currencies is filled only when it is true.
    /// </summary>
    public BoolHandler UpdateGUIAfterLoading;
    /// <summary>
    /// Invoked with true only when the cards were created; on true after an export request,
    /// FileContent holds the file.
    /// </summary>
    public BoolHandler UpdateGUIAfterPrepaidCardsCreation;

    public ComboDictionaryItems<BLBaseGUID> Months { get; set; }
    public ComboDictionaryItems<CurrencyCode> Currencies { get; set; }
    public int Quantity { get; set; }
    public int Year { get; set; }
    public decimal Price { get; set; }
    public string Series { get; set; }
    public int MaxCardsInTransaction { get; set; }
    /// <summary>
    /// A non-null path makes the create request ask the server for export content.
    /// </summary>
    public string FilePath { get; set; }
    // FileContent – Содержимое файла выгрузки. Заполняется только в случае, если он должен быть выгружен в файл
    public byte[] FileContent { get; set; }
    public ValidityData SeriesMask { get; set; }
    public int MinYear { get; set; }
    public int MaxYear { get; set; }
    public bool EmptyExpirationDate { get; set; }
  } // CreatePrepaidCardsBean
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
