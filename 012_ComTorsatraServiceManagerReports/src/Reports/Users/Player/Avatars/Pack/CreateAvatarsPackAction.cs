/*
 * Tree action that shows the caption passed to its constructor and requires CreatePermission. On
 * execution it opens the new-pack window through AvatarsPackService.CreatePack.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class CreateAvatarsPackAction : ServerTreeAction
    {
        private readonly string caption;

        public CreateAvatarsPackAction(string caption)
        {
            this.caption = caption;
        }

        protected override string Permission => AvatarsPackService.CreatePermission;

        public override string GetCaption()
        {
            return caption;
        }

        protected override void Execute(IServer server)
        {
            AvatarsPackService.CreatePack(server);
        }
    }
}
