/*
 * Supplies the category caption for the three table columns of the referred-player revenue report:
 * bets, wins and rake. FormatText checks only the first server in the list it is given. If that
 * server has the boost poker feature, the caption becomes "Tables & Boost"; otherwise it stays
 * "Tables".
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame
{
  internal class AgentRevenuePlayersGameReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLAgentRevenuePlayersGame>
  {
    public override void Configure()
    {
      WithProperty(agentRevenuePlayersGame => agentRevenuePlayersGame.TableBets).HasOrderedCategoryTextFormatter(FormatText);
      WithProperty(agentRevenuePlayersGame => agentRevenuePlayersGame.TablesWins).HasOrderedCategoryTextFormatter(FormatText);
      WithProperty(agentRevenuePlayersGame => agentRevenuePlayersGame.TablesRake).HasOrderedCategoryTextFormatter(FormatText);
    }

    private static string FormatText(IReadOnlyList<IServer> servers)
    {
      // Only the first server decides the caption, and an empty list makes First throw
      // InvalidOperationException.
      IServer server = servers.First();
      if (!FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.BOOST_POKER), server))
      {
        return "Tables";
      }
      return "Tables & Boost";
    }
  }
}
