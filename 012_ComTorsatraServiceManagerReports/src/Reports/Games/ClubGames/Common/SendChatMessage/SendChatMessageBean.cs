/*
 * Data shared between the chat message form and its caller: names, tournament details, table IDs
 * and the text. It also holds the Save callback that sends the message.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class SendChatMessageBean
    {
        public List<string> TableNames { get; set; }
        public string TournamentType { get; set; }
        public string TournamentName { get; set; }
        public string Message { get; set; }
        public FindTablesService FindTablesService { get; set; }
        public ICollection<BLBaseGUID> TableIds { get; set; }
        public Action Save { get; set; }
    }
}
