/*
 * Editable snapshot of a server connection's login and address settings, shown as grouped,
 * attributed properties. The constructor copies the values from the ServerConnect into private
 * fields. Edits change only those fields, and SaveServer writes all of them back onto the same
 * connection, so nothing reaches the connection before SaveServer runs. GetCaption and
 * GetOrderProperties supply the display name and the property order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;

using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Server
{
    [ClassVersion("1.1")]
    internal class BLServerSummaryInfo : BLReportBase, ICloneable<BLServerSummaryInfo>
    {

        private string loginName;
        private string password;
        private bool savePassword;
        private bool autoLogin;
        private string url;
        private string serverName;

        public BLServerSummaryInfo(ServerConnect serverConnect) : base(serverConnect)
        {
            loginName = serverConnect.LoginName;
            password = serverConnect.Password;
            savePassword = serverConnect.SavePassword;
            autoLogin = serverConnect.AutoLogin;
            url = serverConnect.Url;
            serverName = serverConnect.ServerName;
}

        /// <summary>
        /// The parameterless constructor leaves every field at its default, null strings and false
        /// flags, and only this class or a subclass can call it.
        /// </summary>
        protected BLServerSummaryInfo()
        {
        }

        [OrderedCategory("Admin account", 2)][DescriptionText("Administration login name")][DisplayText("Login")]
        public string LoginName { get => loginName; set => loginName = value; }
        [OrderedCategory("Admin account", 2)][DescriptionText("Administration login password")][EditMaskString(EditMaskKeys.Password)]
        [DisplayText("Password")]
        public string Password { get => password; set => password = value; }
        [OrderedCategory("Admin account", 2)][DescriptionText("Remember password")][DisplayText("Remember \npassword")]
        public bool SavePassword { get => savePassword; set => savePassword = value; }
        [OrderedCategory("Admin account", 2)][DescriptionText("Auto login for next program start")][DisplayText("Auto login")]
        public bool AutoLogin { get => autoLogin; set => autoLogin = value; }

        [OrderedCategory("Server info", 1)][DescriptionText("Please specify a server URL.\nFor example, http://myserver.com")]
        [DisplayText("Server URL")][EditMaskString(EditMaskKeys.URL)]
        public string Url
        {
            get => url;
            set
            {
                if (value == null)
                {
                    url = null;
                    return;
                }

                url = value.Trim();
                if (url.EndsWith("/"))
                    url = url.Remove(url.Length - 1);
                url = url.Replace('\\', '/');
            }
        }

        [OrderedCategory("Server info", 1)][DescriptionText("Server name")][DisplayText("Server name")]
        public string ServerName { get => serverName; set => serverName = value; }

        public ServerConnect ServerConnect => (ServerConnect)Server;

        public void SaveServer()
        {
            ServerConnect.LoginName = loginName;
            ServerConnect.Password = password;
            ServerConnect.SavePassword = savePassword;
            ServerConnect.AutoLogin = autoLogin;
            ServerConnect.Url = url;
            ServerConnect.ServerName = serverName;
        }

        /// <summary>
        /// The copy reads its values from the connection, not from this object's fields, so edits
        /// not yet written by SaveServer are not carried over.
        /// </summary>
        public BLServerSummaryInfo Clone()
        {
            return new BLServerSummaryInfo(ServerConnect);
        }

        public override string GetCaption()
            => serverName;

        /// <summary>
        /// Lists property names as strings in display order; ServerName is not among them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "Url", "LoginName", "Password", "SavePassword", "AutoLogin" };
        }
    }
}
