/*
 * Copies a one-time authorization's login, password and URL from its transport object into
 * read-only fields when built and exposes them through getters, so later reassignment of the
 * transport's fields does not change this object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
    class BLOneTimeAuthorizationInfo : BLBase
    {
        readonly string login;
        readonly string password;
        readonly string url;

        /// <summary>
        /// The server goes only to the base class; this class keeps no reference of its own.
        /// </summary>
        public BLOneTimeAuthorizationInfo(TOneTimeAuthorizationInfo transport, IServer server)
            : base(server)
        {
            login = transport.login;
            password = transport.password;
            url = transport.url;
        }

        public string Login { get { return login; } }
        public string Password { get { return password; } }
        public string Url { get { return url; } }
    }
}
