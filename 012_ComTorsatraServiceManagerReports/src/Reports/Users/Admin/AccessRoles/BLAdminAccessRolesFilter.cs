/*
 * Holds the admin login and role name that filter the access role report, and turns them into a
 * TAdminAccessRolesFilter for the transport layer. The class is serializable, with a serialization
 * constructor passed to the base class, and is marked for no paging.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    [Serializable]
    [NoPaging]
    [ClassVersion( "1.0" )]
    internal class BLAdminAccessRolesFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Backing fields stay unconverted here; PrepareString is applied only when GetTransport
        /// builds the transport object.
        /// </summary>
        private string adminLogin;
        private string roleName;

        protected BLAdminAccessRolesFilter( IServer server ) : base( server )
        {
        }

        protected BLAdminAccessRolesFilter( SerializationInfo si, StreamingContext ctx ) : base( si, ctx )
        {
        }

        protected BLAdminAccessRolesFilter()
        {
        }

        [FilterCategory]
        [DisplayText( "Admin" )]
        [EditMaskString( EditMaskKeys.ObjectReference )]
        public string AdminLogin
        {
            get => adminLogin;
            set => adminLogin = value;
        }

        [FilterCategory]
        [DisplayText( "Role" )]
        [EditMaskString( EditMaskKeys.RoleName )]
        public string RoleName
        {
            get => roleName;
            set => roleName = value;
        }

        /// <summary>
        /// Builds a new transport object on each call and passes each field through
        /// TLConverter.PrepareString first.
        /// </summary>
        public override object GetTransport() => new TAdminAccessRolesFilter
        {
            adminLogin = TLConverter.PrepareString( adminLogin ),
            roleName = TLConverter.PrepareString( roleName )
        };

        /// <summary>
        /// Shows the role filter before the admin filter.
        /// </summary>
        public override string[] GetOrderProperties() => new[] { nameof( RoleName ), nameof( AdminLogin ) };
    }
}
