using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//The object containing information about visit statistic.
	public class TVisitStat : TIdentifiableTransportObject
	{
		/// <remarks><para>Gets or sets the affiliate info.</para>For non-affiliates statistics the field will be ignored.</remarks>
		/// <returns>Player object. Only none/id/login/shortId fields will be used. Others will be ignored.</returns>
		public TUser affiliate;

		/// <remarks>Gets or sets the android client.</remarks>
		/// <returns>The android client.</returns>
		public long androidClient;

		/// <remarks>Gets or sets the android visits.</remarks>
		/// <returns>The android visits.</returns>
		public long androidVisits;

		/// <remarks>Gets or sets the chrome os visits.</remarks>
		/// <returns>The chrome os visits.</returns>
		public long chromeOsVisits;

		/// <remarks>Gets or sets the flash client.</remarks>
		/// <returns>The flash client.</returns>
		public long flashClient;

		/// <remarks>Gets or sets the html5 casino.</remarks>
		/// <returns>The html5 casino.</returns>
		public long html5Casino;

		/// <remarks>Gets or sets the html5 desktop client.</remarks>
		/// <returns>The html5 desktop client.</returns>
		public long html5DesktopClient;

		/// <remarks>Gets or sets the html5 mobile client.</remarks>
		/// <returns>The html5 mobile client.</returns>
		public long html5MobileClient;

		/// <remarks>Gets or sets the ios client.</remarks>
		/// <returns>The ios client.</returns>
		public long iosClient;

		/// <remarks>Gets or sets the ios visits.</remarks>
		/// <returns>The ios visits.</returns>
		public long iosVisits;

		/// <remarks>Gets or sets the last visit date.</remarks>
		/// <returns>The last visit date.</returns>
		public DateTime? lastVisit;

		/// <remarks>Gets or sets the linux visits.</remarks>
		/// <returns>The linux visits.</returns>
		public long linuxVisits;

		/// <remarks>Gets or sets the mac client.</remarks>
		/// <returns>The mac client.</returns>
		public long macClient;

		/// <remarks>Gets or sets the mac visits.</remarks>
		/// <returns>The mac visits.</returns>
		public long macVisits;

		/// <remarks>Gets or sets the os other visits.</remarks>
		/// <returns>The os other visits.</returns>
		public long otherOsVisits;

		/// <remarks>Gets or sets the player.</remarks>
		/// <returns>The player.</returns>
		public TPlayer player;

		/// <remarks>Gets or sets the total visits.</remarks>
		/// <returns>The total visits.</returns>
		public long totalVisits;

		/// <remarks>Gets or sets a value indicating whether this <see cref="TVisitStat"/> is trusted.</remarks>
		/// <returns><b>true</b> if trusted; otherwise, <b>false</b>.</returns>
		public bool trusted;

		/// <remarks>Gets or sets the web client.</remarks>
		/// <returns>The web client.</returns>
		public long webClient;

		/// <remarks>Gets or sets the win32 client.</remarks>
		/// <returns>The win32 client.</returns>
		public long win32Client;

		/// <remarks>Gets or sets the windows visits.</remarks>
		/// <returns>The windows visits.</returns>
		public long windowsVisits;
	}
}
