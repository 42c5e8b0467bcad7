/*
 * Represents one running server task as a report row, built from its transport record in the
 * constructor. The display properties cover duration, task name, start date, initiator and cancel
 * status. ServiceId, QueryId and FromOriginator carry no display attributes;
 * CancelActiveQueryAction reads them to address the task when cancelling it. GetOrderProperties
 * sets the column order, and DefaultExplorer names Name.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks
{
    [ClassVersion("1.3")]
    class BLActiveQuery : BLReportBase
    {
        protected BLActiveQuery(TActiveQuery transport, IServer server)
            : base(transport, server)
        {
            Duration = transport.duration.GetTimeSpan();
            Canceled = transport.canceled;
            StartDate = transport.startDate.GetDateTime();
            Name = transport.name;

            // The initiator GUID is resolved through the server before it goes into the link.
            BLGUID initiatorGuid = server.GetGUID(transport.initiatorGuid);
            BLBaseGUID initiatorType = transport.initiatorType.GetBaseGUID();

            // Without an initiator type, InitiatorLogin stays null. Otherwise the link is marked
            // as a player link only when the type equals the Player user type, and any other type
            // gives false.
            if (initiatorType != null)
            {
                ServerConstants.BLUserTypes userTypes = Constants.UserTypes;
                InitiatorLogin = new PlayerExplorerLink(initiatorGuid, transport.initiatorLogin, initiatorType.Equals(userTypes.Player));
            }

            ServiceId = transport.serviceId;
            QueryId = transport.queryId;
            FromOriginator = transport.fromOriginator;
        }

        /// <summary>
        /// Leaves all properties at their defaults, so InitiatorLogin is null and Canceled is
        /// false.
        /// </summary>
        protected BLActiveQuery()
        {
        }

        [CommonCategory]
        [DisplayText(nameof(Duration))]
        public TimeSpan Duration
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Task name")]
        public string Name
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton]
        public PlayerExplorerLink InitiatorLogin
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Status")]
        public bool Canceled
        {
            get;
        }

        public string ServiceId
        {
            get;
        }

        public string QueryId
        {
            get;
        }

        public bool FromOriginator
        {
            get;
        }

        public override string GetCaption()
        {
            return "Active Tasks";
        }

        public override string DefaultExplorer
        {
            get { return nameof(Name); }
        }


        /// <summary>
        /// The trailing comma after Canceled is allowed by C# and adds no element; the array holds
        /// five names.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(InitiatorLogin),
                nameof(StartDate),
                nameof(Duration),
                nameof(Name),
                nameof(Canceled),

            };
        }
    }
}
