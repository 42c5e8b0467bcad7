/*
 * Defines the serializable, paged filter for the simulator strategies expense report. It adds a
 * face filter, a strategy type list and a strategy name mask on top of the inherited wallet and
 * period filter. GetTransport copies these three fields into a TBotStrategyExpensesFilter. It then
 * hands that object to the inherited InitFilter for the remaining criteria.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.SimulatorStrategiesExpenses
{
  [ClassVersion("1.6")]
  [Serializable]
  [Paging]
  class BLSimulatorStrategiesExpenseFilter : BLCashWalletsRepPeriodFilter
  {
    #region Properties

    private FaceFilter faceNames;

    /// <summary>
    /// The attribute binds this list to the DYID_BOT_STRATEGY_TYPE dictionary. The selected entries
    /// reach the server as a GUID array through PrepareGUIDArray.
    /// </summary>
    [DictionarySelector("DYID_BOT_STRATEGY_TYPE", true)]
    private ListSelector strategyType;

    private string strategyName;

    #endregion
    #region Constructors

    //reflect
    protected BLSimulatorStrategiesExpenseFilter()
    {
    }

    protected BLSimulatorStrategiesExpenseFilter(IServer server)
      : base(server)
    {
    }

    /// <summary>
    /// Deserialization constructor. Only the base constructor reads from si here.
    /// </summary>
    protected BLSimulatorStrategiesExpenseFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    #endregion
    #region Methods

    public override object GetTransport()
    {
      // Each value goes through a TLConverter Prepare method before it is placed in the transport,
      // instead of being copied raw.
      var filter = new TBotStrategyExpensesFilter
      {
        faceNames = TLConverter.PrepareNetworkNamesArray(this.faceNames),
        strategyName = TLConverter.PrepareString(strategyName),
        strategyTypes = TLConverter.PrepareGUIDArray(strategyType),
      };

      // Runs after the own fields are set, on the same object, so the inherited criteria end up in
      // the filter that is returned.
      InitFilter(filter);

      return filter;
    }

    #endregion
    #region Public Properties

    /// <summary>
    /// Face names.
    /// </summary>
    [FilterCategory]
    [DisplayText("Face")]
    [Feature(FeatureKeys.DANISH_SLOT)]
    public FaceFilter FaceNames
    {
      get
      {
        return faceNames;
      }
      set
      {
        faceNames = value;
      }
    }

    /// <summary>
    /// Strategy types.
    /// </summary>
    [FilterCategory]
    [DisplayText("Strategy type")]
    public ListSelector StrategyType
    {
      get
      {
        return strategyType;
      }
      set
      {
        strategyType = value;
      }
    }

    /// <summary>
    /// Strategy name.
    /// </summary>
    [FilterCategory]
    [DisplayText("Strategy name")]
    [EditMaskString(EditMaskKeys.GLOB_DISPLAY_MASK)]
    public string StrategyName
    {
      get
      {
        return strategyName;
      }
      set
      {
        strategyName = value;
      }
    }

    #endregion

    public override string[] GetOrderProperties()
    {
      // Names must match property names. Wallets and ReportPeriodWithTime are inherited, and they
      // are listed ahead of the fields declared here.
      return new string[]
      {
        "Wallets",
        "ReportPeriodWithTime",
        "FaceNames",
        "StrategyType",
        "StrategyName"
      };
    }
  }
}
