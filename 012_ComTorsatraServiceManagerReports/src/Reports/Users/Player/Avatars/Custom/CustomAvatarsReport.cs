/*
 * Holds one avatar row for the custom avatars report. The protected constructor turns a TAvatar
 * transport object into display values: a decoded image, the resolved player, a status selector,
 * the date and the custom flag. The attributed properties then expose those values. Face, ShortId
 * and PlayerLogin read through the player resolved once in the constructor. GetOrderProperties and
 * DefaultExplorer tell the report base how to lay out the columns and which property to open.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using System;
using System.Drawing;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom
{
    [ClassVersion("1.1")]
    internal class CustomAvatarsReport : BLReportBase
    {
        private readonly BLGamer player;

        protected CustomAvatarsReport()
        {
        }

        protected CustomAvatarsReport(TAvatar transport, IServer server) : base(transport, server)
        {
            // Decoding is attempted only when image bytes are present, so a null or empty
            // imageValue leaves Avatar null.
            if (transport.imageValue != null && transport.imageValue.Any())
            {
                // A decoding failure is logged and leaves Avatar null instead of aborting the
                // constructor, so the remaining fields are still filled.
                try { this.Avatar = ImageUtils.ToImage(transport.imageValue); } catch (Exception e) { MessageHelper.LogGUIError(e); }
            }
            // The player resolved here backs Face, ShortId and PlayerLogin, so all three reflect
            // this single lookup.
            this.player = TLConverter.GetGamer(transport.player, server);
            this.Status = TLConverter.GetTypesSelector("DYID_AVATAR_STATUS", server, transport.status);
            this.Date = TLConverterBase.GetDateTime(transport.date);
            this.Custom = transport.custom;
        }

        [CommonCategory]
        [DisplayText("Date")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Avatar ID")]
        public BLBaseGUID AvatarId => this.Guid;

        [CommonCategory]
        [DisplayText("Avatar")]
        public Image Avatar { get; }

        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face => this.player.Face;

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => this.player.ShortId;

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public GamerExplorerLink PlayerLogin { get => this.player == null ? null : new GamerExplorerLink(this.player); }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        /// <summary>
        /// Custom has no display attributes; RejectAvatarAction reads it to decide whether a row
        /// may be rejected.
        /// </summary>
        public bool Custom { get; }

        public override string GetCaption()
        {
            return "Avatars";
        }

        public override string DefaultExplorer
        {
            // The returned string must match a property name on this class, here PlayerLogin.
            get { return "PlayerLogin"; }
        }

        public override string[] GetOrderProperties()
        {
            // The entries are property names and must stay in step with the properties above;
            // renaming a property without updating this list breaks the ordering.
            return new string[] { "Date", "AvatarId", "Avatar", "Face", "ShortId", "PlayerLogin", "Status" };
        }
    }
}
