/*
 * A report row for one tamper token, filled from a TTamperToken transport object. The three dates
 * are converted through TLConverterBase, the status is resolved against the server's tamper-token
 * status dictionary, and the other fields are copied as they are. The attributes put every
 * property in the common category with a display caption. The dates use the general "G" date-time
 * format, and game sessions are summed in report totals. GetCaption and GetOrderProperties give
 * the row title and the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    [ClassVersion("1.2")]
    internal class BLTamperToken : BLReportBase
    {
        protected BLTamperToken(TTamperToken transport, IServer server)
            : base(transport, server)
        {
            CloseDate = TLConverterBase.GetDateTime(transport.closeDate);
            Comment = transport.comment;
            ExpirationDate = TLConverterBase.GetDateTime(transport.expirationDate);
            GameSessions = transport.gameSessions;
            ObtainDate = TLConverterBase.GetDateTime(transport.obtainDate);
            // Turns the raw status into a selector over the server's status dictionary; the close
            // action compares this selector with the closing-error status.
            Status = TLConverter.GetTypesSelector("DYID_TAMPER_TOKEN_STATUS", server, transport.status);
            Token = transport.token;
        }

        protected BLTamperToken()
        {
        }

        [CommonCategory]
        [DisplayText("Close date")]
        [DisplayFormatString("G")]
        public DateTime CloseDate { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Expiration date")]
        [DisplayFormatString("G")]
        public DateTime ExpirationDate { get; }

        [CommonCategory]
        [DisplayText("Game sessions")]
        [Summary(SummaryType.Sum)]
        public int GameSessions { get; }

        [CommonCategory]
        [DisplayText("Obtain date")]
        [DisplayFormatString("G")]
        public DateTime ObtainDate { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Token")]
        public string Token { get; }

        public override string GetCaption()
        {
            return $"Token {Token}";
        }

        public override string[] GetOrderProperties()
        {
            // nameof keeps this list in step with property renames; Token comes first and Comment
            // last.
            return new[] {nameof(Token), nameof(ObtainDate), nameof(ExpirationDate), nameof(CloseDate), nameof(GameSessions), nameof(Status), nameof(Comment)};
        }
    }
}
