/*
 * Builds the Casino games folder by passing its title and nine report descriptors to the
 * ReportFolder constructor. The rounds and machine history descriptors are not listed; they appear
 * as child reports of the session and machine descriptors.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class CasinoGamesFolder : ReportFolder
  {
    public CasinoGamesFolder()
      : base("Casino games", new GameSessionDescriptor(),
        new GamesListDescriptor(),
        new GameRoomDescriptor(),
        new GameMachineDescriptor(),
        new GameMachineSettingsDescriptor(),
        new FreeGameSettingsDescriptor(),
        new CasinoGameAppearanceDescriptor(),
        new SlotTimeoutsSettingsDescriptor(),
        new GameBankAdjustmentsDescriptor())
    {
    }
  }
}
