using System;
using System.Diagnostics;
using System.Threading;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// The actions of the server tree that read only the server state. The others read the
    /// explorer's controller, whose interface names WPF views that Mono cannot load.
    /// </summary>
    public class ActionManagerTests : IClassFixture<StandInServer>
    {
        private enum Features { AGENTS, TAGS }

        private readonly StandInServer standIn;

        public ActionManagerTests(StandInServer standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void ActionStatesFollowTheServerStateAndTheAdminsPermissionsAndFeatures()
        {
            MainManagerTests.ClearServers();
            var server = new ServerConnect { ServerName = "Actions", Url = standIn.Url, LoginName = "admin", Password = "secret", SavePassword = true };
            ServerManager.Instance.Add(server);
            var args = new ActionArgs(null, false);
            IAction logoutAll = ActionManager.Instance.GetAction(typeof(LogoutFromAllServersAction));
            Assert.Same(logoutAll, ActionManager.Instance.GetAction(typeof(LogoutFromAllServersAction)));
            Assert.Equal(ActionState.Disabled, logoutAll.CheckActionState(args));

            StandInLogin.Login(server);
            Assert.Equal(ActionState.Normal, logoutAll.CheckActionState(args));

            // The admin holds "Export data" only; the program's own actions ask for no permission of it.
            foreach (var type in new[] { typeof(LoginAction), typeof(LogoutAction), typeof(LogoutFromAllServersAction), typeof(OnlineDocumentationAction) })
                Assert.True(PermissionsUtils.Check(ActionManager.Instance.GetAction(type).GetPermissions(), server));
            Assert.True(PermissionsUtils.Check(new PermissionsInfo("Export data"), server));
            Assert.False(PermissionsUtils.Check(new PermissionsInfo("Edit admins"), server));

            // Features: one open to all faces, one to the face "main" only.
            FeatureManager.Instance.AddFeature(Features.AGENTS, new BLFeatureConfigItem("AGENTS"), server);
            FeatureManager.Instance.AddFeature(Features.TAGS, new BLFeatureConfigItem(new TFeature { name = "TAGS", faces = new[] { "main" } }), server);
            Assert.True(FeatureManager.Instance.HasFeature(new Feature(Features.AGENTS), server));
            Assert.True(FeatureManager.Instance.HasFeature(new Feature(Features.TAGS), server, "main"));
            Assert.False(FeatureManager.Instance.HasFeature(new Feature(Features.TAGS), server, "other"));

            server.Logout();
            Assert.Equal(ActionState.Disabled, logoutAll.CheckActionState(args));
        }
    }

    /// <summary>Logs a server in to the stand-in server, as the login action does.</summary>
    internal static class StandInLogin
    {
        static StandInLogin()
        {
            // As the start registers the connection service's objects (Reports' initializer).
            BLObjectsFactory.Instance.Register(typeof(BLAdminLogin), typeof(TAdminLogin));
        }

        public static void Login(ServerConnect server)
        {
            Assert.True(server.Login());
            var watch = Stopwatch.StartNew();
            while (!server.IsAuthorized && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);
            Assert.True(server.IsAuthorized);
        }
    }
}
