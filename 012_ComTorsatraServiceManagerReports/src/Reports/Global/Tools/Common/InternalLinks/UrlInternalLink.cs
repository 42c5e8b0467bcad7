using System;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
	/// <summary>
	/// Represents a web <see cref="InternalLink"/>
	/// </summary>
	internal class UrlInternalLink : InternalLink
	{
		/// <summary>
		/// Creates a new instance of <see cref="UrlInternalLink"/>
		/// </summary>
		/// <param name="url">url value</param>
		/// <exception cref="ArgumentNullException"><paramref name="url"/> is <c>null</c></exception>
		/// <exception cref="TorsatraException"><paramref name="url"/> is empty, or consist only of whitespaces</exception>
		public UrlInternalLink(string url) : base(InternalLinkType.Web)
		{
			// Null, empty and whitespace-only values all throw TorsatraException. Any other url is
			// stored exactly as given, without trimming.
			if (string.IsNullOrWhiteSpace(url))
			{
				throw new TorsatraException("url cant be empty");
			}
			Url = url;
		}

		/// <summary>
		/// Url value
		/// </summary>
		public string Url { get; }
	}
}
