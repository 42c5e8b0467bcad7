using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    /// <summary>
    /// Shows a server text in report views as HTML-formatted memo text.
    /// </summary>
    internal class TextSourcesPropertyDescriptor : ReportPropertyDescriptor<BLTextSources>
    {
        public TextSourcesPropertyDescriptor()
        {
            HasValueFormatter<string>(TextSourceFormatter.Format).AsMemo().AsHtml();
        }
    }
}
