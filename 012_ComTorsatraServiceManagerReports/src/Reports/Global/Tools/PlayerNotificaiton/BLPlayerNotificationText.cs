/*
 * Holds one language's text for a player notification, with an optional template ID and an
 * optional link, and converts it to and from the TPlayerNotificationText transport form. Both
 * public constructors chain to a private one that reads the server's cached link-type table, which
 * the link setters later need to build new links. A transport is read in through a constructor and
 * written out by CreateTransport; in between, the setters replace the text, template or link.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    using BizLogic;
    using BizLogic.Interfaces;
    using Common.InternalLinks;
    using ServiceManager.Reports.Common;
    using ServiceManager.Reports.Common.Languages;
    using ServiceManager.Reports.Common.ServerConstants;
    using TransportLayer;

    internal class BLPlayerNotificationText :
        ITransportable<TPlayerNotificationText>
    {
        /// <summary>
        /// Link-type table from the server's session cache; passed to every link the Set methods
        /// create.
        /// </summary>
        private readonly BLMessageInternalLinkTypes internalLinkTypes;

        private BLPlayerNotificationText(IServer server)
        {
            var blConstants = SessionDataCache.Instance[server].Constants;

            this.internalLinkTypes = blConstants.MessageInternalLinkTypes;
        }

        public BLPlayerNotificationText(LanguageCode language, IServer server)
            : this(server)
        {
            this.Language = language;
        }

        public BLPlayerNotificationText(TPlayerNotificationText transport, IServer server)
            : this(server)
        {
            // Language is fixed here or in the other constructor and cannot change afterwards.
            this.Language = transport.language.Create();
            this.Text = transport.text;
            this.TemplateId = transport.templateId;

            // A missing transport link leaves InternalLink null, meaning the text has no link.
            if (transport.internalLink != null)
            {
                this.InternalLink = new BLInternalLink(transport.internalLink, server);
            }
        }

        public LanguageCode Language { get; }

        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the notification template ID.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Gets the notification internal link (i.e. &apos;tournament&apos; link).
        /// </summary>
        public BLInternalLink InternalLink { get; private set; }

        public void ClearLink()
        {
            this.InternalLink = null;
        }

        /// <summary>
        /// Each Set method replaces any earlier link, so a text carries at most one link, whatever
        /// its type.
        /// </summary>
        public void SetWebLink(string url)
        {
            this.InternalLink = new BLInternalLink(InternalLinkType.Web, this.internalLinkTypes)
            {
                Url = url,
            };
        }

        public void SetTournamentLink(BLBaseGUID id)
        {
            this.InternalLink = new BLInternalLink(InternalLinkType.Tournament, this.internalLinkTypes)
            {
                TournamentId = id,
            };
        }

        public void SetTournamentSettingLink(BLBaseGUID id)
        {
            this.InternalLink = new BLInternalLink(InternalLinkType.TournamentSetting, this.internalLinkTypes)
            {
                TournamentSettingId = id,
            };
        }

        public TPlayerNotificationText CreateTransport()
        {
            // A null link stays null in the transport because of the null-conditional call.
            return new TPlayerNotificationText
            {
                language = this.Language.ConvertToTransport(),
                text = this.Text,
                templateId = this.TemplateId,
                internalLink = this.InternalLink?.CreateTransport(),
            };
        }
    }
}
