/*
 * Carries the player group and letter template for a mailing to one player group, and turns them
 * into a TSendMailByPlayerGroupArgs for the server. The group and server are fixed at
 * construction. The template is set later through SetTemplateId, and CreateTransport reads both
 * ids at the moment it is called.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.SendMail
{
    internal class BLMailingListByPlayerGroupFilter : IMailingListFilter, ITransportable<TBaseTransportObject>
    {
        private readonly BLBaseGUID playerGroupId;
        private readonly IServer server;

        /// <summary>
        /// Not readonly and not set by the constructor, so it keeps its default until SetTemplateId
        /// runs. SetTemplateId has to come before CreateTransport for a template to go into the
        /// transport.
        /// </summary>
        private BLBaseGUID templateId;

        public BLMailingListByPlayerGroupFilter(BLBaseGUID playerGroupId, IServer server)
        {
            this.playerGroupId = playerGroupId;
            this.server = server;
        }

        public void SetTemplateId(BLBaseGUID templateId)
        {
            this.templateId = templateId;
        }

        public BLBaseGUID GetLinkedMailingListType()
        {
            return SessionDataCache.Instance[server].Constants.EmailTemplateTypes.PlayerGroups;
        }

        public TBaseTransportObject CreateTransport()
        {
            TSendMailByPlayerGroupArgs transport = new TSendMailByPlayerGroupArgs
            {
                playerGroup = TLConverter.PrepareGuid(playerGroupId),
                letterTemplate = TLConverter.PrepareGuid(templateId)
            };

            return transport;
        }
    }
}
