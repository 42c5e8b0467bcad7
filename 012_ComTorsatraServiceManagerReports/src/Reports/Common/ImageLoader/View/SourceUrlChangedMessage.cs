/*
 * Immutable message that carries the new source URL when it changes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View
{
	public class SourceUrlChangedMessage
	{
		public SourceUrlChangedMessage(string sourceUrl)
		{
			SourceUrl = sourceUrl;
		}

		public string SourceUrl { get; }
	}
}
