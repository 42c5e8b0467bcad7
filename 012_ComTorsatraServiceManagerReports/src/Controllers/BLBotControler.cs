/*
 * Controller for the "BotExplorer" explorer, with its own links manager; the root caption is the
 * bot Nickname as text, so the root object must be a BLBotsList or the cast throws.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    public class BLBotControler : BLEntityControllerBase
    {
        public BLBotControler() : base("BotExplorer")
        {
            this.linksManager = new BLBotControlerLinksManager(this);
        }


        #region REDESIGN PART

        protected override string GetRootCaption(BLBase rootObject)
        {
            return ((BLBotsList)rootObject).Nickname.ToString();
        }

        #endregion REDESIGN PART
    }
}
