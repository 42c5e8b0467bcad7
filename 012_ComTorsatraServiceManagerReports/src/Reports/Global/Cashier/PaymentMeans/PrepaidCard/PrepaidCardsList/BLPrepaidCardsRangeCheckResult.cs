/*
 * Copies the result of a prepaid card range check from its transport form into an object that
 * cannot change after construction. The constructor reads each of the six values from a
 * TPrepaidCardsRangeCheckResult once, and the properties only return them. Four flags mark
 * separate kinds of failure, and two strings hold the low and high card numbers of the range.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

using DevExpress.Xpf.Core;

//----------------------------------------------------------------------
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  /// <summary>
  /// Result of prepaid cards range check
  /// </summary>
  //----------------------------------------------------------------------
  internal class BLPrepaidCardsRangeCheckResult
  {
    private readonly bool emptyRangeError;
    private readonly string highCardNumber;
    private readonly bool invalidStatusError;
    private readonly string lowCardNumber;
    private readonly bool multipleOwnersError;
    private readonly bool tooManyCardsError;

    //----------------------------------------------------------------------
    public BLPrepaidCardsRangeCheckResult(TPrepaidCardsRangeCheckResult result)
    {
      // The values are copied as given; nothing checks that the flags agree or that the low number
      // is below the high one.
      emptyRangeError = result.emptyRangeError;
      highCardNumber = result.highCardNumber;
      invalidStatusError = result.invalidStatusError;
      lowCardNumber = result.lowCardNumber;
      multipleOwnersError = result.multipleOwnersError;
      tooManyCardsError = result.tooManyCardsError;
    }

    public bool EmptyRangeError => emptyRangeError;
    public string HighCardNumber => highCardNumber;
    public bool InvalidStatusError => invalidStatusError;
    public string LowCardNumber => lowCardNumber;
    public bool MultipleOwnersError => multipleOwnersError;
    public bool TooManyCardsError => tooManyCardsError;
  } // BLPrepaidCardsRangeCheckResult
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
