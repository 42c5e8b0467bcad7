/*
 * Holds the server's prepaid card settings and builds input masks for the series and for the full
 * card code. GetMask picks a template by notation, base 10 or base 36. It fills in the length
 * minus one as the repeat count.
 */
using Com . Torsatra . ServiceManager . TransportLayer;
using Com . Torsatra . ServiceManager . General;
using Com . Torsatra . ServiceManager . BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

public class BLPrepaidCardsConfig
{
    private readonly int maxCardsInTransaction;
    private readonly int notation;
    private readonly int numberLength;
    private readonly int pinLength;
    private readonly int seriesLength;

    public BLPrepaidCardsConfig (TPrepaidCardsConfig config)
    {
        maxCardsInTransaction = config . maxCardsInTransaction;
        notation = config . notation;
        numberLength = config . numberLength;
        pinLength = config . pinLength;
        seriesLength = config . seriesLength;
    }

    public int MaxCardsInTransaction => maxCardsInTransaction;

    public int Notation => notation;

    public int NumberLength => numberLength;

    public int PinLength => pinLength;

    public int SeriesLength => seriesLength;

    private const int DIGITS_NOTATION = 10;
    private const int DIGITS_AND_CHARS_NOTATION = 36;
    /// <summary>
    /// Doubled braces are literal in string.Format, so {{{0}}} yields a brace-wrapped count. For
    /// example, length 8 gives [1-9][0-9]{7}: a nonzero first character, then seven more, eight in
    /// all.
    /// </summary>
    private const string DIGITS_MASK_TEMPLATE = "[1-9][0-9]{{{0}}}";
    private const string DIGITS_AND_CHARS_MASK_TEMPLATE = "[1-9A-Z][0-9A-Z]{{{0}}}";

    private ValidityData GetMask (int length)
    {
        var mask = notation switch
        {
            DIGITS_NOTATION => string.Format (DIGITS_MASK_TEMPLATE,
                length - 1
            ),
            DIGITS_AND_CHARS_NOTATION => string.Format (
                DIGITS_AND_CHARS_MASK_TEMPLATE, length - 1
            ),
            _ => throw new TorsatraException ("Unsupported notation for prepaid cards"),
        };
        return new ValidityData (mask, length);
    }

    public ValidityData SeriesMaskData => GetMask (seriesLength);

    /// <summary>
    /// The card mask length is series length plus number length. For example, series 4 and number 6
    /// give length 10 and a repeat count of 9.
    /// </summary>
    public ValidityData CardsMaskData => GetMask (seriesLength + numberLength);
}
