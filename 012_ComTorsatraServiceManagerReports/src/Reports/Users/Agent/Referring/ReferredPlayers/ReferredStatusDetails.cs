/*
 * Holds a referred link's status id and text, plus the new referrer and the time of the move when
 * the link was moved. The property descriptor shows it as memo text, adding a line with the target
 * login and a second line with the local move time when IsMoved is set. It colours Disabled links
 * red, Moved links gray, and leaves all other statuses at the default colour.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    public class ReferredStatusDetails
    {
        public ReferredStatusDetails(BLBaseGUID statusId, string status)
        {
            Status = status;
            StatusId = statusId;
        }

        /// <summary>
        /// The only way to set IsMoved, so ReferrerLogin and MovementDate are set only together
        /// with it.
        /// </summary>
        public ReferredStatusDetails(BLBaseGUID statusId, string status, string referrerLogin, DateTime movementDate) : this(statusId, status)
        {
            IsMoved = true;
            ReferrerLogin = referrerLogin;
            MovementDate = movementDate;
        }

        public string Status { get; }
        public BLBaseGUID StatusId { get; }
        public bool IsMoved { get; }
        public string ReferrerLogin { get; }
        public DateTime MovementDate { get; }
    }

    internal class ReferredStatusDetailsPropertyDescriptor : ReportPropertyDescriptor<ReferredStatusDetails>
    {
        public ReferredStatusDetailsPropertyDescriptor()
        {
            HasValueFormatter(FormatReferredStatus);
            HasColorFormatter(FormatReferredStatusColor);
            AsMemo();
        }

        private static string FormatReferredStatus(ReferredStatusDetails referredStatusDetails)
        {
            // For example, status "Moved" with login x1 gives "Moved to x1", a line break, and the
            // move time as dd.MM.yyyy HH:mm:ss.
            var text = new System.Text.StringBuilder(referredStatusDetails.Status);

            if (referredStatusDetails.IsMoved)
            {
                text.AppendLine(" to " + referredStatusDetails.ReferrerLogin);
                // MovementDate goes through GetLocalDateTime before it is formatted.
                text.Append(GetLocalDateTime(referredStatusDetails.MovementDate).ToString("dd.MM.yyyy HH:mm:ss"));
            }

            return text.ToString();
        }

        /// <summary>
        /// Returning null keeps the grid's default colour for any status that is neither Disabled
        /// nor Moved.
        /// </summary>
        private static Color? FormatReferredStatusColor(ReferredStatusDetails referredStatusDetails, BLReportBase context)
        {
            BLReferredStatusType statusType = context.Constants.ReferredStatusType;

            if (referredStatusDetails.StatusId.Equals(statusType.Disabled))
            {
                return UserColors.RedColor;
            }

            if (referredStatusDetails.StatusId.Equals(statusType.Moved))
            {
                return UserColors.GrayColor;
            }

            return null;
        }
    }
}
