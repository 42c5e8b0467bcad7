/*
 * Decides from the server's permissions whether a table setting can be opened and in which mode.
 * Boost pools are checked against boost pool permission names, and other groups against poker
 * table group names. Open edits when edit permission exists and the setting is inactive; otherwise
 * it views if view permission exists, and otherwise it does nothing.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class OpenTableSettingService
    {
        private readonly IServer server;

        public OpenTableSettingService(IServer server)
        {
            this.server = server;
        }

        public bool IsOpenEnabled(bool isBoost, bool isPrivateTable, bool isTableSettingActive)
        {
            // Private tables always give false. Example: an active setting with edit but no view
            // permission gives (true && false) || false = false, the same case in which Open does
            // nothing.
            return !isPrivateTable && (IsEditEnabled(isBoost) && !isTableSettingActive || IsViewEnabled(isBoost));
        }

        public void Open(BLBaseGUID tableSettingId, bool isBoost, bool isTableSettingActive)
        {
            if (IsEditEnabled(isBoost) && !isTableSettingActive)
            {
                new PokerTableGroupActionLogic(server).Edit(tableSettingId);
                return;
            }

            if (IsViewEnabled(isBoost))
            {
                new PokerTableGroupActionLogic(server).View(tableSettingId);
            }
        }

        private bool IsEditEnabled(bool isBoost)
        {
            return PermissionsUtils.Check(isBoost ? "Edit boost pool settings" : "Edit poker table group", server);
        }

        private bool IsViewEnabled(bool isBoost)
        {
            return PermissionsUtils.Check(isBoost ? "View boost pool settings" : "View poker table group", server);
        }
    }
}
