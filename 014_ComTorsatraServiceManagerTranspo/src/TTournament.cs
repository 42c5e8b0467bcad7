using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament short info
    /// </summary>
    public class TTournament : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Caption string
        /// </summary>
        public string caption;
        /// <summary>
        ///    GUID of a game
        /// </summary>
        public TGuid gameId;
        /// <summary>
        ///    Players count
        /// </summary>
        public int players;
        /// <summary>
        ///    GUID of a settings
        /// </summary>
        public TGuid settingsId;
        /// <summary>
        ///    Status
        /// </summary>
        public TGuid status;
        /// <summary>
        ///    Type
        /// </summary>
        public TGuid tourneyType;
    }
}
