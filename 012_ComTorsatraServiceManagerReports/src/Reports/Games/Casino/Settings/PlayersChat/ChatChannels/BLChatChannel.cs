/*
 * Turns a chat channel transport record into a read-only report row. The constructor converts the
 * creation date, copies the face, name and player count, and renders the enabled flag as Enabled
 * or Disabled text. The properties expose those values, GetCaption titles the row by channel name,
 * and GetOrderProperties fixes the column order by property name.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
    [ClassVersion("1.1")]
    internal class BLChatChannel : BLReportBase
    {
        private readonly DateTime creationDate;
        private readonly string creatorLogin;
        private readonly string face;
        private readonly string name;
        private readonly int connectedPlayers;
        private readonly string status;

        protected BLChatChannel(TChatChannel transport, IServer server) :
                base(transport, server)
        {
            creationDate = TLConverterBase.GetDateTime(transport.creationDate);
            // A null login is shown as the HOUSE resource text rather than left empty.
            creatorLogin = transport.creatorLogin ?? Resources.HOUSE;
            face = transport.face;
            name = transport.name;
            // Unlike the advertisement row, the player count and the enabled flag are used as they
            // come, with no GetValueOrDefault.
            connectedPlayers = transport.countPlayers;
            status = transport.enabled ? "Enabled" : "Disabled";
        }

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime CreationDate
        {
            get { return creationDate; }
        }

        [CommonCategory]
        [DisplayText("Creator")]
        public string CreatorLogin
        {
            get { return creatorLogin; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face
        {
            get { return face; }
        }

        [CommonCategory]
        [DisplayText("Channel name")]
        public string Name
        {
            get { return name; }
        }

        [CommonCategory]
        [DisplayText("Connected players")]
        public int ConnectedPlayers
        {
            get { return connectedPlayers; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status
        {
            get { return status; }
        }

        public override string GetCaption()
        {
            return string.Format("Channel: {0}", name);
        }

        public override string[] GetOrderProperties()
        {
            // The strings must match the property names above; creation date and creator come
            // first.
            return new string[] { "CreationDate", "CreatorLogin", "Face", "Name", "ConnectedPlayers", "Status" };
        }

        protected BLChatChannel()
        {
        }
    }
}
