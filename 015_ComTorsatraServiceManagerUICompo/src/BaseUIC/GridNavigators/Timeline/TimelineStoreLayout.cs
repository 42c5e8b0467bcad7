/*
 * Serializable holder of two memory streams, one for category layout and one for view layout, each
 * created empty in the constructor and exposed read-only.
 */
using System;
using System.IO;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline;

[Serializable]
internal class TimelineStoreLayout : IStoreLayout 
{
    private readonly MemoryStream categoryStream;
    private readonly MemoryStream viewStream;

    public TimelineStoreLayout()
    {
        categoryStream = new MemoryStream();
        viewStream = new MemoryStream();
    }

    public MemoryStream CategoryStream => categoryStream;

    public MemoryStream ViewStream => viewStream;
}
