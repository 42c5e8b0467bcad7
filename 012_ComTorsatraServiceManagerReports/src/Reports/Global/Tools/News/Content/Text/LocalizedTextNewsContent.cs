/*
 * Holds one language's text for a news item together with the internal links attached to it. The
 * text can never be null. The links live in a private list that callers read through a read-only
 * view and can only replace as a whole with SetLinks.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text
{
    internal class LocalizedTextNewsContent : LocalizedContent
    {
        private readonly List<InternalLink> links;

        private string text;


        public LocalizedTextNewsContent(LanguageCode languageCode, string text)
            : base(languageCode)
        {
            links = new List<InternalLink>();

            Text = text;
        }


        public IReadOnlyList<InternalLink> Links
        {
            // The wrapper sits over the live list, so a reference obtained earlier also shows
            // links set later.
            get { return links.AsReadOnly(); }
        }

        public void SetLinks(IReadOnlyList<InternalLink> links)
        {
            this.links.Clear();
            // The list is cleared before the new links are appended, so the call replaces the
            // links instead of merging them.
            this.links.AddRange(links);
        }


        public string Text
        {
            get { return text; }
            set { text = value ?? throw new ArgumentNullException(nameof(Text)); }
        }
    }
}
