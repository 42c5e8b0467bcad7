/*
 * Represents one comp-point remote transfer as a read-only report row, filled from a remote
 * activity history transport record. Its properties carry display attributes for the report grid,
 * and GetOrderProperties fixes the column order. The activity type name and the status are
 * resolved at construction from session data and the server's dictionary. All player fields come
 * from a single converted player.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers
{
    [ClassVersion("1.0")]
    internal class CompPointsRemoteTransfersReport : BLReportBase
    {
        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Internal ID")]
        public BLBaseGUID Id
        {
            // Exposes the base object's Guid under the Internal ID caption.
            get { return Guid; }
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public string PlayerNickName { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Remote system")]
        public string RemoteSystem { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public string Type { get; }

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Amount { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        public CompPointsRemoteTransfersReport()
        { }

        public CompPointsRemoteTransfersReport(IServer server)
            : base(server)
        { }

        public CompPointsRemoteTransfersReport(TRemoteActivityHistory transport, IServer server)
            : base(transport, server)
        {
            // Every property is set only here, and each is set once; the other two constructors
            // leave them all at their default values.
            Date = TLConverterBase.GetDateTime(transport.date);
            RemoteSystem = transport.system.name;
            var remoteSystemActivitiesConfig = SessionData.RemoteSystemActivitiesConfig;
            // The activity GUID is turned into a display name through the session's remote
            // activity configuration, so this lookup depends on that activity being present in
            // AllActivities.
            Type = remoteSystemActivitiesConfig.AllActivities[TLConverterBase.GetBaseGUID(transport.activity)];
            Amount = TLConverter.GetMoney(transport.amount);
            Comment = StringUtils.ReplaceEndsOfLines(transport.comment);
            // Face, ShortId, the player link and the nickname are all taken from this one
            // converted player, so they describe the same account.
            var player = TLConverter.GetPlayer(transport.player, server);
            Face = player.Network;
            ShortId = player.ShortId;
            PlayerLogin = new PlayerExplorerLink(player);
            PlayerNickName = UserHelper.GetNickName(player);
            // The status is resolved against the DYID_REMOTE_HISTORY_ACTIVITY_STATUS dictionary,
            // which is the same key the filter's Statuses selector uses.
            Status = TLConverter.GetTypesSelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", server, transport.status);
        }

        public override string GetCaption()
        {
            return "Player comp points remote transfers";
        }

        public override string[] GetOrderProperties()
        {
            // The entries are names of this class's properties and set the column order, with Face
            // first and Comment last; renaming a property means updating this list.
            return new[]
            {
                "Face",
                "Date",
                "Id",
                "RemoteSystem",
                "ShortId",
                "PlayerLogin",
                "PlayerNickName",
                "Type",
                "Amount",
                "Status",
                "Comment"
            };
        }
    }
}
