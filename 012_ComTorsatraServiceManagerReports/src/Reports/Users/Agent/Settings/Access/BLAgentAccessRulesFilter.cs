/*
 * Agent version of the access-rules filter. Its constructors only forward to the base filter. The
 * single override binds AccessAreas to a field whose selector is filled from the
 * SYNTH_AGENT_ACCESS_AREA dictionary, so the inherited filter logic works on agent access areas.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access
{
  [Serializable, Paging, ClassVersion("1.0")]
  internal class BLAgentAccessRulesFilter : BLAccessRulesFilter
  {
    #region Contructors

    protected BLAgentAccessRulesFilter()
    {
    }

    protected BLAgentAccessRulesFilter(IServer server) : base(server)
    {
    }

    protected BLAgentAccessRulesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    #endregion

    #region AccessRuleBusinessProperties

    [DictionarySelector("SYNTH_AGENT_ACCESS_AREA", true)]
    private ListSelector accessAreas;

    public override ListSelector AccessAreas
    {
      get => accessAreas;
      set => accessAreas = value;
    }

    #endregion
  }
}
