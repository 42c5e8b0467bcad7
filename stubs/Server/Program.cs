// Stand-in for the platform's server (not rebuilt here): a small JSON-RPC server on 127.0.0.1 for
// the client and its tests. Usage: mono Server.exe [port (8765)] [data file (server-data.json beside it)]
using System;
using System.IO;
using System.Threading;

namespace StandIn.Server
{
    public static class Program
    {
        public const int DEFAULT_PORT = 8765;

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : DEFAULT_PORT;
            var dataFile = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server-data.json");

            var data = ServerData.Load(dataFile);
            var sessions = new Sessions();
            var server = new JsonRpcHttpServer(port, sessions);
            server.AddService("connect", new ConnectService(data, sessions));
            server.AddService("manager", new ManagerService(data));
            server.AddFile("/revision.server.json", data.revision);
            server.Start();
            Console.WriteLine($"Listening on {server.Url}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
