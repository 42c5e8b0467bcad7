/*
 * Enable variant of the shared enable/disable room action: it fixes the target state to true and
 * adds its own permission name and caption.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    class EnableGameRoomAction : EnableDisableGameRoomAction
    {
        public EnableGameRoomAction()
            : base(enable: true)
        {
        }

        protected override string Permission
        {
            get { return "Enable casino game room"; }
        }

        public override string GetCaption()
        {
            return "Enable game room";
        }
    }
}
