/*
 * Extends the rummy table filter with a CAPTCHA result selector and copies the chosen results into
 * the transport filter as a GUID array.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
  [ClassVersion("1.2")]
  [Paging]
  [Serializable]
  internal class BLPlayerRummyTableFilter : BLRummyTableFilter
  {
    /// <summary>
    /// Values come from the "DYID_CAPTCHA_RESULT" dictionary.
    /// </summary>
    [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
    private ListSelector captchaResult;

    protected BLPlayerRummyTableFilter(IServer server)
      : base(server)
    {
    }

    protected BLPlayerRummyTableFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    protected BLPlayerRummyTableFilter()
    {
    }

    [DisplayText("CAPTCHA")]
    [FilterCategory]
    public ListSelector CaptchaResult
    {
      get
      {
        return this.captchaResult;
      }
      set
      {
        this.captchaResult = value;
      }
    }

    /// <summary>
    /// Base fields are set first; the cast requires the transport filter to be a TRummyTableFilter.
    /// </summary>
    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      base.InitFilter(baseFilter);
      TRummyTableFilter rummyTableFilter = (TRummyTableFilter) baseFilter;
      rummyTableFilter.captchaResults = TLConverter.PrepareGUIDArray(this.captchaResult);
      return rummyTableFilter;
    }

    /// <summary>
    /// Lists the filter fields in display order, with CaptchaResult last.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[6]
      {
        "DatePeriod",
        "MoneyType",
        "GameType",
        "StakeFee",
        "TableName",
        "CaptchaResult"
      };
    }
  }
}
