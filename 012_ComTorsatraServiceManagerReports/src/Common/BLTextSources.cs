/*
 * Turns a transport array of text sources into business-level TextSource objects, each built with
 * the same server. A null array gives an empty list, so TextSources is never null and callers need
 * no null check.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.TextSources;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLTextSources
    {
        /// <summary>
        /// Unpacks the sources array from the transport wrapper and hands it to the public
        /// constructor.
        /// </summary>
        protected BLTextSources(TTextSourceArray transport, IServer server)
            : this(transport.sources, server) { }

        public BLTextSources(TTextSource[]? tTextSources, IServer server)
        {
            TextSources = tTextSources?.Select(tTextSource => new TextSource(tTextSource, server)).ToList() ??
                          new List<TextSource>();
        }

        public IReadOnlyList<TextSource> TextSources { get; }
    }
}
