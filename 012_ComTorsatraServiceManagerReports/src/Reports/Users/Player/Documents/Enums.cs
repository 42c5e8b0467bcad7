/*
 * Document types and statuses with implicit values starting at 0. Each member's attribute carries
 * the integer of a member reached through the Transport alias.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    using Transport = TransportLayer.Systems.Users.Document.Common.DocumentType;

    /// <summary>
    /// Identity pairs with the transport member spelled Identiti, and Other uses the OtherDocuments
    /// key.
    /// </summary>
    public enum DocumentType
    {
        [EnumDescription("Docs param IDType Identity", (int)Transport.Identiti)]
        Identity,

        [EnumDescription("Identity address", (int)Transport.Address)]
        Address,

        [EnumDescription("OtherDocuments", (int)Transport.Other)]
        Other
    }

    public enum DocumentStatus
    {
        [EnumDescription("DocumentStatus_Approved", (int)Transport.Approved)]
        Approved,

        [EnumDescription("DocumentStatus_Approved_Old", (int)Transport.ApprovedOld)]
        ApprovedOld,

        [EnumDescription("DocumentStatus_Declined", (int)Transport.Declined)]
        Declined,

        [EnumDescription("DocumentStatus_Waiting", (int)Transport.Waiting)]
        Waiting
    }
}
