/*
 * Holds one language's short text and optional full text, plus the internal links found in each.
 * The link lists are owned privately and exposed only as read-only views. ShortText may not be
 * null, while FullText accepts any value. The Set methods replace a list's contents wholesale, and
 * GetInternalLinks returns a fresh combined copy.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull
{
    internal class LocalizedShortFullNewsContent : LocalizedContent
    {
        private string shortText;
        private readonly List<InternalLink> shortTextLinks;
        private readonly List<InternalLink> fullTextLinks;
        
        public LocalizedShortFullNewsContent(LanguageCode languageCode, string shortText) : base(languageCode)
        {
            ShortText = shortText;
            shortTextLinks = new List<InternalLink>();
            fullTextLinks = new List<InternalLink>();
        }

        public string ShortText
        {
            get => shortText;
            // An empty string is accepted and only null throws. The constructor also reaches this
            // check, since it assigns through the setter.
            set => shortText = value ?? throw new ArgumentNullException(nameof(ShortText));
        }

        public IReadOnlyList<InternalLink> ShortTextLinks => shortTextLinks.AsReadOnly();

        public void SetShortTextLinks(IReadOnlyList<InternalLink> links)
        {
            // The list is cleared before adding, so each call replaces the earlier links rather
            // than appending to them.
            shortTextLinks.Clear();
            shortTextLinks.AddRange(links);
        }
        
        public string FullText { get; set; }
        
        public IReadOnlyList<InternalLink> FullTextLinks => fullTextLinks.AsReadOnly();

        public void SetFullTextLinks(IReadOnlyList<InternalLink> links)
        {
            fullTextLinks.Clear();
            fullTextLinks.AddRange(links);
        }

        public IReadOnlyList<InternalLink> GetInternalLinks()
        {
            var links = new List<InternalLink>();
            // Short-text links come first, then full-text links; duplicates are kept.
            links.AddRange(ShortTextLinks);
            links.AddRange(FullTextLinks);
            return links.AsReadOnly();
        }
    }
}
