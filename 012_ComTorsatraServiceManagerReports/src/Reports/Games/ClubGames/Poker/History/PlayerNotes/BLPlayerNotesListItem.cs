/*
 * Wraps one TPlayerNotesListItem from the transport layer as a read-only report row. The
 * constructor converts the optional date and turns the author and opponent into PlayerExplorerLink
 * values, each built from a BLGUID and a login. It copies the mark and text as they are.
 * GetCaption and GetOrderProperties give the row's title and column order.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes
{
    [ClassVersion("1.1")]
    internal class BLPlayerNotesListItem : BLReportBase
    {
        protected BLPlayerNotesListItem(TPlayerNotesListItem transport, IServer server) :
            base(transport, server)
        {
            // A missing transport date stays null, because PrepareDateTime is only called when a
            // value exists.
            DateTime? date;
            if (!transport.date.HasValue)
            {
                date = null;
            } else
            {
                date = TLConverter.PrepareDateTime(transport.date.Value);
            }

            Date = date;

            var authorGuid = new BLGUID(transport.authorGuid, server);
            Author = new PlayerExplorerLink(authorGuid, transport.authorLogin);

            var opponentGuid = new BLGUID(transport.opponentGuid, server);
            Opponent = new PlayerExplorerLink(opponentGuid, transport.opponentLogin);

            // The mark is kept as the raw mark key. PlayerNotesReportPropertiesDescriptor turns it
            // into a colored label when the row is displayed.
            Mark = transport.mark;
            Text = TLConverter.PrepareString(transport.text);
        }

        /// <summary>
        /// Every get-only property keeps its default here, because those properties can only be
        /// assigned in the other constructor.
        /// </summary>
        protected BLPlayerNotesListItem() { }

        [CommonCategory]
        [DisplayText("Date"), DisplayFormatString("G")]
        public DateTime? Date { get; }

        [CommonCategory]
        [DisplayText("Author")]
        [ShowLinkButton]
        public PlayerExplorerLink Author { get; }

        [CommonCategory]
        [DisplayText("Opponent")]
        [ShowLinkButton]
        public PlayerExplorerLink Opponent { get; }

        [CommonCategory]
        [DisplayText("Mark")]
        public string Mark { get; }

        [CommonCategory]
        [DisplayText("Text")]
        public string Text { get; }

        public override string GetCaption()
        {
            return "Player notes";
        }

        public override string[] GetOrderProperties()
        {
            return new [] { "Date", "Author", "Opponent", "Mark", "Text" };
        }
    }
}
