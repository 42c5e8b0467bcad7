/*
 * Six string setters that fill a view with captcha session details: player login, game type and
 * name, session title and info, and client type.
 */
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info
{
    internal interface ICaptchaInfoView
    {
        void SetPlayerLogin(string login);
        void SetGameType(string type);
        void SetGameName(string name);
        void SetSessionTitle(string title);
        void SetSessionInfo(string sessionInfo);
        void SetClientType(string clientType);
    }
}
