using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Com.Torsatra.ServiceManager.TransportLayer;
using StreamJsonRpc;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// Starts the server stand-in (stubs/Server) on a free port of 127.0.0.1 with its own data file.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly Process process;
        private readonly string dataFile = Path.GetTempFileName();

        public StandInServer()
        {
            File.WriteAllText(dataFile, @"{ ""sessionTimeout"": 30,
  ""admins"": [ { ""adminId"": ""a1"", ""loginName"": ""admin"", ""password"": ""secret"", ""faces"": [], ""permissions"": [ ""Export data"" ] } ],
  ""features"": [ { ""name"": ""AGENTS"", ""faces"": [] }, { ""name"": ""TAGS"", ""faces"": [ ""main"" ] } ] }");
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

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(dataFile);
        }
    }

    public class ServerConnectionTests : IClassFixture<StandInServer>
    {
        private readonly WebServiceController connect;

        public ServerConnectionTests(StandInServer server)
        {
            connect = SMServicesFactory.GetService(server.Url, ServiceType.Connection);
        }

        private TAdminLogin Login(string password) =>
            (TAdminLogin)connect.CallMethod("login", new object[] { "admin", password, "tests" });

        [Fact]
        public void LoginReturnsTheAdminAndANewSession()
        {
            var login = Login("secret");

            Assert.Equal("admin", login.loginName);
            Assert.Equal("a1", login.adminId.value);
            Assert.Equal(new[] { "Export data" }, login.permissions);
            Assert.False(string.IsNullOrEmpty(login.sessionId));
            Assert.NotEqual(login.sessionId, Login("secret").sessionId);
        }

        [Fact]
        public void WrongPasswordFailsWithBadLogin()
        {
            // BaseServiceMethodCall turns this error into "Invalid login or password.".
            var error = Assert.Throws<RemoteInvocationException>(() => Login("wrong"));
            Assert.Contains("[BAD_LOGIN]", error.Message);
        }

        [Fact]
        public void SessionTouchAfterLogoutFailsWithSessionNotFound()
        {
            var sessionId = Login("secret").sessionId;
            connect.CallMethod("sessionTouch", new object[] { sessionId });
            connect.CallMethod("logout", new object[] { sessionId });

            var error = Assert.Throws<RemoteInvocationException>(() => connect.CallMethod("sessionTouch", new object[] { sessionId }));
            Assert.Contains("[SESSION_NOT_FOUND]", error.Message);
        }

        [Fact]
        public void GetFeaturesReturnsTheConfiguredFeatures()
        {
            var features = (TFeaturesConfig)connect.CallMethod("getFeatures", new object[] { Login("secret").sessionId });

            Assert.Equal(new[] { "AGENTS", "TAGS" }, features.features.Select(f => f.name));
            Assert.Equal(new[] { "main" }, features.features[1].faces);
        }
    }
}
