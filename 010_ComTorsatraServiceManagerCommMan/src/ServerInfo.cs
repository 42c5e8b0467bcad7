/*
 * Serializable set of connection settings that ServerConnect.ServerInfo builds and applies. Clone
 * returns a new instance with six of the seven fields copied; ConfigVersion keeps its default
 * there.
 */
using System;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    [Serializable]
    public class ServerInfo
    {
        public ServerInfo Clone()
        {
            return new ServerInfo
            {
                ServerName = ServerName,
                LoginName = LoginName,
                Password = Password,
                Url = Url,
                Id = Id,
                AutoLogin = AutoLogin
            };                
        }

        public string ServerName;
        public string LoginName;
        public string Password;
        public string Url;
        public Guid Id;
        public bool AutoLogin;
        public string ConfigVersion;


    }
}
