/*
 * Business wrapper for one chat line. The constructor copies the transport fields and, for dealer
 * lines only, detects hand-start announcements and extracts their hand number. After construction
 * the properties just return these fixed values.
 */
using System;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class BLChatMessage : BLBaseSMObject
    {
        /// <summary>
        /// Group 1 captures the digits, so "Hand #1234 started" gives 1234.
        /// </summary>
        private const string ChatHistoryHandStartedRegExp = "Hand #(\\d+) started";
        
        private readonly DateTime? date;
        private readonly bool dealer;
        private readonly bool admin;
        private readonly string network;
        private readonly string sender;
        private readonly string text;

        private readonly bool isNewHandMessage;
        /// <summary>
        /// -1 means no hand number: the line is not from the dealer, the pattern did not match, or
        /// the digits would not parse.
        /// </summary>
        private readonly long handNumber = -1;

        public BLChatMessage(TChatMessage transport, IServer server) : base(transport, server)
        {
            date = transport.date;
            dealer = transport.dealer;
            admin = transport.admin;
            network = transport.network;
            sender = transport.sender;
            text = transport.text.ReplaceEndsOfLines();

            if (dealer)
            {
                // Matches against the already converted text, not the raw transport text.
                var match = Regex.Match(this.text, ChatHistoryHandStartedRegExp, RegexOptions.Compiled);
                isNewHandMessage = match.Success;
                if (isNewHandMessage && match.Groups.Count == 2)
                {
                    // TryParse fails on digits beyond the long range and leaves 0 in its out
                    // parameter, so -1 is restored.
                    if (!long.TryParse(match.Groups[1].Value, out handNumber))
                    {
                        handNumber = -1;
                    }
                }
            }
            else isNewHandMessage = false;
        }

        public bool IsNewHandMessage => isNewHandMessage;

        public long HandNumber => handNumber;

        public DateTime? Date => date;

        public bool Dealer => dealer;

        public bool Admin => admin;

        public string Network => network;

        public string Sender => sender;

        public string Text => text;
    }
}
