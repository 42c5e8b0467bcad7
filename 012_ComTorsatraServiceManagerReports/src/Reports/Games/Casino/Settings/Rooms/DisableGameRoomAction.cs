/*
 * Disable variant of the shared enable/disable room action: it fixes the target state to false and
 * adds its own permission name and caption.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    class DisableGameRoomAction : EnableDisableGameRoomAction
    {
        public DisableGameRoomAction()
            : base(enable: false)
        {
        }

        protected override string Permission
        {
            get { return "Disable casino game room"; }
        }

        public override string GetCaption()
        {
            return "Disable game room";
        }
    }
}
