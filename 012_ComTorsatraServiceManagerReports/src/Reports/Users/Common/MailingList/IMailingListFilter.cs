/*
 * Mailing list filter that extends ITransportable over the base transport object, takes a template
 * id, and returns its linked mailing list type id.
 */
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    interface IMailingListFilter : ITransportable<TBaseTransportObject>
    {
        void SetTemplateId(BLBaseGUID templateId);
        BLBaseGUID GetLinkedMailingListType();
    }
}
