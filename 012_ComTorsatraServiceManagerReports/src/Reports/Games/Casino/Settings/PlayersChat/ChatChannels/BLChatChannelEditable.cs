/*
 * Holds a mutable working copy of one chat channel that can be converted back into a transport
 * record. It is built blank for a new channel, from a loaded transport, or as a clone that passes
 * the same Guid to the base constructor. Equals compares the editable values, and
 * ConverToTransport writes the face, name, welcome message and enabled state.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
    internal class BLChatChannelEditable : BLBaseLogicTransportable<TChatChannel>, ICloneable<BLChatChannelEditable>, IEquatable<BLChatChannelEditable>
    {
        /// <summary>
        /// No Guid is passed to the base here, unlike the other two constructors.
        /// </summary>
        public BLChatChannelEditable(string face, string name)
        {
            Face = face;
            Name = name;
        }

        protected BLChatChannelEditable(TChatChannel transport, IServer server) : base(transport)
        {
            DefaultChannel = transport.defaultChannel;
            JackpotChannel = transport.jackpotChannel;
            Face = transport.face;
            Name = transport.name;
            Enabled = transport.enabled;
            WelcomeMessage = transport.welcomeMessage;
        }

        private BLChatChannelEditable(BLChatChannelEditable channel) : base(channel.Guid)
        {
            DefaultChannel = channel.DefaultChannel;
            JackpotChannel = channel.JackpotChannel;
            Face = channel.Face;
            Name = channel.Name;
            Enabled = channel.Enabled;
            WelcomeMessage = channel.WelcomeMessage;
        }

        /// <summary>
        /// The default and jackpot flags are set only from a transport or a clone, and
        /// ConverToTransport does not write them.
        /// </summary>
        public bool DefaultChannel { get; private set; }

        public bool JackpotChannel { get; private set; }

        public string Face { get; private set; }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public string WelcomeMessage { get; set; }

        protected override TChatChannel ConverToTransport()
        {
            return new TChatChannel { face = Face, name = Name, welcomeMessage = WelcomeMessage, enabled = Enabled };
        }

        public BLChatChannelEditable Clone()
        {
            return new BLChatChannelEditable(this);
        }

        public bool Equals(BLChatChannelEditable other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Equality covers face, name, enabled state and welcome message; the two flags and the
            // Guid are left out.
            return
              Face == other.Face &&
              Name == other.Name &&
              Enabled == other.Enabled &&
              WelcomeMessage == other.WelcomeMessage;
        }

        public override string ToString()
        {
            // The channel name alone is the text form.
            return Name;
        }
    }
}
