/*
 * Nests a "Settings" subfolder holding the table group descriptor, then places the table history
 * descriptor beside it.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
 public class RummyGamesFolder : ReportFolder
 {
  public RummyGamesFolder()
   : base("Rummy games",
    new ReportFolder("Settings",
     new RummyTableGroupDescriptor()),
    new RummyTableDescriptor())
  { }
 }
}
