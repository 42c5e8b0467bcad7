// Stand-in for the platform's server: the admins, features, session data and revision it serves,
// read from its data file.
using System.Collections.Generic;
using System.IO;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;

namespace StandIn.Server
{
    public class ServerData
    {
        /// <summary>Minutes a session stays open without calls.</summary>
        public long sessionTimeout;

        public List<AdminRecord> admins = new List<AdminRecord>();

        public TFeature[] features = new TFeature[0];

        /// <summary>What getSessionData answers: edit masks, dictionaries, countries, options, wallet types, ...</summary>
        public TSessionData sessionData;

        /// <summary>What revision.server.json answers (read by the client in test mode).</summary>
        public RevisionRecord revision;

        public static ServerData Load(string path) => JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(path));
    }

    public class AdminRecord
    {
        public string adminId;
        public string loginName;
        public string password;
        public string[] faces = new string[0];
        public string[] permissions = new string[0];
    }

    public class RevisionRecord
    {
        public string revision;
        public string branch;
        public string vendor;
    }
}
