/*
 * Defines the serializable, paged filter for the simulator strategy adjustment list. It adds a
 * face filter and a strategy name mask to BLBaseAdjustmentFilter. The InitFilter override writes
 * both into the transport before the base fills the rest.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  [Serializable]
  [Paging]
  [ClassVersion("1.3")]
  class BLSimulatorStrategiesAdjusnmentFilter : BLBaseAdjustmentFilter
  {
    private FaceFilter faceNames;
    private string nameMask;

    //reflect constructor
    protected BLSimulatorStrategiesAdjusnmentFilter() { }

    protected BLSimulatorStrategiesAdjusnmentFilter(IServer server) : base(server) { }

    protected BLSimulatorStrategiesAdjusnmentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    { }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      // The cast assumes the caller passes a TAdjustmentListFilter. Any other filter type throws
      // InvalidCastException.
      var filter = (TAdjustmentListFilter)baseFilter;

      filter.faces = TLConverter.PrepareNetworkNamesArray(faceNames);
      // The strategy name mask travels in the transport's userLoginMask field.
      filter.userLoginMask = TLConverter.PrepareString(nameMask);

      // The base filter is applied after the two fields above are set, and its return value is
      // passed back unchanged.
      return base.InitFilter(filter);
    }

    /// <summary>
    /// Face names.
    /// </summary>
    [FilterCategory]
    [DisplayText("Face")]
    [Feature(FeatureKeys.DANISH_SLOT)]
    public FaceFilter FaceNames
    {
      get { return faceNames; }
      set { faceNames = value; }
    }


    [FilterCategory]
    [DisplayText("Strategy name")]
    [EditMaskString(EditMaskKeys.ALL_WORD_CHARS_MASK)]
    public string NameMask
    {
      get { return nameMask; }
      set { nameMask = value; }
    }

    public override string[] GetOrderProperties()
    {
      // Only FaceNames and NameMask are declared here. The other names are inherited properties,
      // and the order here sets their display order.
      return new string[] {
        "ReportPeriodWithTime",
        "FaceNames",
        "Wallets",
        "NameMask",
        "InitiatorFilters",
        "Amount",
      };
    }
  }
}
