/*
 * Wraps one administrator access role record as a report row. The constructor copies the role's
 * name, group and administrator logins from the transport object. It also derives a "Used by" link
 * value from the number of administrators, and a last-change value from the update time and
 * initiator login. GetOrderProperties sets the order in which these properties are displayed.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    [ClassVersion("1.5")]
    internal class BLAdminAccessRole : BLReportBase
    {
        protected BLAdminAccessRole( TAdminAccessRole transport, IServer server )
            : base( transport, server )
        {
            // Keeps the raw login array, which may be null; DeleteRoleAction reads it to list the
            // holders of the role.
            Administrators = transport.administrators;

            var administrators = "Nobody";
            // A null or empty array leaves the text as "Nobody" and the flag false.
            var assigned = transport.administrators != null && transport.administrators.Any();
            if ( assigned )
            {
                var adminCount = transport.administrators.Length;
                // For example, one login gives "1 administrator" and three logins give "3
                // administrators".
                administrators = string.Format( adminCount == 1 ? "{0} administrator" : "{0} administrators", adminCount );
            }
            // The second argument tells the link value whether any administrator holds the role.
            UsedBy = new LinkValue( administrators, assigned );
            Group = transport.group;
            // The transport's lastUpdate goes through TLConverterBase.GetDateTime before it is
            // paired with the initiator login.
            LastChange = new LastChangeDateReportValue( TLConverterBase.GetDateTime( transport.lastUpdate ), transport.initiatorLogin );
            Name = transport.name;
        }

        protected BLAdminAccessRole()
        {
        }

        public string[] Administrators { get; }

        [CommonCategory]
        [DisplayText( "Used by" )]
        [ShowLinkButton( "ADMIN_LIST_FROM_ROLE_LINK" )]
        [MemoString]
        public LinkValue UsedBy { get; }

        [CommonCategory]
        [DisplayText( "Group" )]
        public string Group { get; }

        [CommonCategory]
        [DisplayText( "Last change" )]
        public LastChangeDateReportValue LastChange { get; }

        [CommonCategory]
        [DisplayText( "Role name" )]
        public string Name { get; }

        public override string GetCaption() => "Administrator Access Role";

        public override string[] GetOrderProperties() => new[] { "Name", "Group", "UsedBy", "LastChange" };
    }
}
