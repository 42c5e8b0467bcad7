/*
 * Personal-info form for a new webmaster that keeps all data of BLWebmasterPersonal and only sets
 * the property order, starting with Login and Password.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.PersonalInfo
{
    internal class BLNewWebmasterPersonal : BLWebmasterPersonal
    {
        public BLNewWebmasterPersonal(IServer server)
            : base(server)
        {
        }

        protected BLNewWebmasterPersonal()
        {
        }

        #region BLReportBase overrides

        /// <summary>
        /// Each name refers to a property of the base class, listed in the order shown on the form.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Login",
                "Password",
                "Email",
                "FirstName",
                "LastName",
                "Address",
                "City",
                "State",
                "ZipCode",
                "Country",
                "Phone",
                "RefCampaign",
                "RefCampaignType",
                "Url",
                "Language"
            };
        }

        #endregion
    }
}
