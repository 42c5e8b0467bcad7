/*
 * Base class for internal links that pairs a link type fixed at construction with a name that can
 * never be null, empty or whitespace.
 */
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    abstract class InternalLink
    {
        private string name;
        
        protected InternalLink(InternalLinkType linkType)
        {
            LinkType = linkType;
            // Assigning through the setter runs the same check as later writes do, so every
            // instance starts with a valid name.
            Name = "internalLink";
        }

        public InternalLinkType LinkType
        {
            get;
        }

        public string Name
        {
            get => name;
            set
            {
                // Whitespace-only values such as "  " are also rejected with TorsatraException,
                // and the previous name is kept.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new TorsatraException("Name cant be empty");
                }

                name = value;
            }
        }
    }
}
