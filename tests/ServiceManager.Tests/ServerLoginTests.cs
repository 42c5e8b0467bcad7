using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Newtonsoft.Json.Linq;
using StandIn.Server;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// Starts the server stand-in (stubs/Server) on a free port of 127.0.0.1 with the data file it
    /// ships with, where the admin's password is the one the tests log in with.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        public const string PASSWORD = "secret";

        private readonly Process process;
        private readonly string dataFile = Path.GetTempFileName();

        public StandInServer()
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server-data.json")));
            data["admins"].Single(admin => (string)admin["loginName"] == "admin")["password"] = PASSWORD;
            File.WriteAllText(dataFile, data.ToString());
            Data = ServerData.Load(dataFile);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe");
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The stand-in prints its address once it listens.
            var line = process.StandardOutput.ReadLine()
                       ?? throw new InvalidOperationException(process.StandardError.ReadToEnd());
            Url = line.Replace("Listening on ", "");
        }

        public string Url { get; }

        /// <summary>What the stand-in serves.</summary>
        public ServerData Data { get; }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(dataFile);
        }
    }

    /// <summary>
    /// A server login as the program makes it: LoginLogoutManager logs in (connect: login), loads
    /// the features (connect: getFeatures) and runs Reports' after-login handler, which loads the
    /// session data (getSessionData); a logout runs its after-logout handler.
    /// </summary>
    public class ServerLoginTests : IClassFixture<StandInServer>
    {
        static ServerLoginTests()
        {
            // MainRegistrator.CompleteInit cannot run under Mono: it steps the WPF splash and
            // registers the explorers' WPF controllers. These are its registrations before the
            // splash, and its (private) login and logout handlers joined as it joins them.
            CallManager.Instance.Init();
            ConfigurationManager.Reports = ReportsInitializer.Instance;
            ConfigurationManager.SetFeaturesInitializer(FeatureInitializer.Instance);
            BizObjectFactoryInitializer.RegisterAll();
            ReportPropertyDescriptorsRegister.Register();
            ReportObjectPropertiesDescriptorRegister.Register();
            ConnectionServiceObjectFactoryInitializer.RegisterAll();
            DictionaryServiceObjectFactoryInitializer.RegisterAll();
            LoginLogoutManager.Instance.OnAfterLogin = Handler<Func<ServerConnect, Task>>("OnAfterLogin");
            LoginLogoutManager.Instance.OnAfterLogout = Handler<Action<ServerConnect>>("OnAfterLogout");
            // As MainManager.CompleteInit (which steps the WPF splash too) joins the session updater.
            ServerSessionUpdater.Instance.OnLogout += LoginLogoutManager.Instance.Logout;
        }

        private static T Handler<T>(string name) where T : Delegate =>
            (T)typeof(MainRegistrator).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).CreateDelegate(typeof(T));

        /// <summary>The session data cache of Reports (an internal class).</summary>
        private static readonly Type Cache = typeof(BLSessionData).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache");

        private static object CacheInstance => Cache.GetProperty("Instance").GetValue(null);

        private static bool HasSessionData(ServerConnect server) => (bool)Cache.GetMethod("ContainsServer").Invoke(CacheInstance, new object[] { server });

        private static BLSessionData SessionData(ServerConnect server) => (BLSessionData)Cache.GetProperty("Item").GetValue(CacheInstance, new object[] { server });

        private readonly StandInServer standIn;

        public ServerLoginTests(StandInServer standIn)
        {
            this.standIn = standIn;
        }

        private ServerConnect NewServer(string password) =>
            new ServerConnect { ServerName = "Stand-in", Url = standIn.Url, LoginName = "admin", Password = password };

        /// <summary>Logs in through LoginLogoutManager: null once OnLogin is raised, else LoginFailed's message.</summary>
        private static string Login(ServerConnect server)
        {
            var done = new TaskCompletionSource<string>();
            Action<ServerConnect> onLogin = s => { if (s == server) done.TrySetResult(null); };
            Action<ServerConnect, Exception, string> onFailed = (s, e, message) => { if (s == server) done.TrySetResult(message); };
            LoginLogoutManager.Instance.OnLogin += onLogin;
            LoginLogoutManager.Instance.LoginFailed += onFailed;
            try
            {
                LoginLogoutManager.Instance.Login(server);
                Assert.True(done.Task.Wait(TimeSpan.FromSeconds(30)), "no login outcome");
                return done.Task.Result;
            }
            finally
            {
                LoginLogoutManager.Instance.OnLogin -= onLogin;
                LoginLogoutManager.Instance.LoginFailed -= onFailed;
            }
        }

        [Fact]
        public void LoginLoadsTheFeaturesAndSessionDataWithItsCountriesDictionariesAndEditMasks()
        {
            // The password is not saved, so each call also restarts the server's session timeout.
            var server = NewServer(StandInServer.PASSWORD);
            var served = standIn.Data.sessionData;

            Assert.Null(Login(server));

            Assert.True(server.IsAuthorized && server.ConfigsLoaded);
            Assert.Equal(standIn.Data.features.Select(f => f.name).OrderBy(n => n),
                FeatureManager.Instance.GetServerFeatures(server).Select(k => k.ToString()).OrderBy(n => n));
            var sessionData = SessionData(server);
            Assert.Equal(served.options.defaultFaceName, sessionData.FaceConfig.DefaultFaceName);
            Assert.Equal(served.countries.Select(c => c.title),
                AllDictionaries.Instance.GetDictionary(DictionariesEnum.SYNTH_COUNTRIES, server).Values);
            foreach (var dictionary in served.dictionaries.GroupBy(r => r.dictionary))
                Assert.Equal(dictionary.Select(r => r.value), AllDictionaries.Instance.GetDictionary(dictionary.Key, server).Values);
            Assert.Equal(served.constants.expressionsValidityCheck.login.regExpMask,
                BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.Login, sessionData.Constants.ExpValCheck).RegExpMask);

            // The session timeout runs in minutes: the server is still logged in a while later.
            Thread.Sleep(500);
            Assert.True(server.IsAuthorized);
            LoginLogoutManager.Instance.Logout(server);
        }

        [Fact]
        public void AfterALoginTheSessionDataAnswersItsDefaultWalletCurrenciesAndLanguages()
        {
            // What the explorers' reports read once the login has built their trees.
            var server = NewServer(StandInServer.PASSWORD);
            var served = standIn.Data.sessionData;
            Assert.Null(Login(server));

            var sessionData = SessionData(server);
            var wallet = served.walletTypes.Single(w => w.guid.value == served.options.defaultWalletId.value);
            Assert.Equal(wallet.name, sessionData.DefaultWalletType.Name);
            Assert.Equal(wallet.shortName, sessionData.DefaultWalletCurrencyCode);
            Assert.Equal(served.currencies.Select(c => c.name), sessionData.CurrencyNames.Values);
            Assert.Equal(served.languages.Select(l => l.name), sessionData.LanguageNames.Values);
            LoginLogoutManager.Instance.Logout(server);
        }

        [Fact]
        public void AWrongPasswordFailsTheLoginWithTheProgramsMessage()
        {
            var server = NewServer("wrong");

            Assert.Equal("Invalid login or password.", Login(server));
            Assert.False(server.IsAuthorized);
        }

        [Fact]
        public void LogoutClearsThatServersDictionariesSessionDataAndFeatures()
        {
            var server = NewServer(StandInServer.PASSWORD);
            var other = NewServer(StandInServer.PASSWORD);
            Assert.Null(Login(server));
            Assert.Null(Login(other));

            LoginLogoutManager.Instance.Logout(server);

            Assert.False(server.IsAuthorized || server.ConfigsLoaded);
            Assert.False(HasSessionData(server));
            Assert.Empty(FeatureManager.Instance.GetServerFeatures(server));
            // No dictionaries are kept for it, and none can be built without its session data.
            Assert.Throws<KeyNotFoundException>(() => AllDictionaries.Instance.GetDictionaries(server));

            Assert.True(HasSessionData(other));
            Assert.NotEmpty(FeatureManager.Instance.GetServerFeatures(other));
            Assert.NotEmpty(AllDictionaries.Instance.GetDictionary(DictionariesEnum.SYNTH_COUNTRIES, other));
            LoginLogoutManager.Instance.Logout(other);
        }
    }
}
