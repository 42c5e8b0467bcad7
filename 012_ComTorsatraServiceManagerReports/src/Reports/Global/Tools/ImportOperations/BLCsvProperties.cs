/*
 * Captures the CSV number and list formatting conventions that go with CSV requests;
 * CreateTransport copies them into the transport form.
 */
using System.Globalization;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class BLCsvProperties : ITransportable<TCsvProperties>
  {
    private readonly string decimalSeparator;
    private readonly string delimiter;
    private readonly string groupingSeparator;

    /// <summary>
    /// Without an explicit delimiter the current culture's list separator is used, for example a
    /// comma under en-US or a semicolon under de-DE.
    /// </summary>
    public BLCsvProperties() : this(CultureInfo.CurrentCulture.TextInfo.ListSeparator)
    {
    }

    public BLCsvProperties(string delimiter)
    {
      // The separators are read once, at construction, so a culture change made afterwards is not
      // reflected in this instance.
      var numberFormat = CultureInfo.CurrentCulture.NumberFormat;
      decimalSeparator = numberFormat.NumberDecimalSeparator;
      groupingSeparator = numberFormat.NumberGroupSeparator;
      this.delimiter = delimiter;
    }

    public TCsvProperties CreateTransport() => new()
    {
      decimalSeparator = decimalSeparator,
      delimiter = delimiter,
      groupingSeparator = groupingSeparator
    };
  }
}
