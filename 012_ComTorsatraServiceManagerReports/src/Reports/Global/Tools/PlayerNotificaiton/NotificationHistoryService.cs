/*
 * Fetches one notification's history from the server, then downloads each item's picture before
 * raising OnLoad. Load starts the request, and HistoryLoaded runs when the result comes back. It
 * fills Items, loads the images, then reports success or failure to the registered callback.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class NotificationHistoryService
	{
		private readonly BLBaseGUID notificationId;
		private readonly IServer server;

		public NotificationHistoryService(BLBaseGUID notificationId, IServer server)
		{
			this.notificationId = notificationId;
			this.server = server;
			WebDocPageUrl = new WebDocPageUrl(server.Url);
		}

		public Action<bool> OnLoad { private get; set; }

		public ICollection<BLNotificationHistoryItem> Items { get; private set; }

		public WebDocPageUrl WebDocPageUrl { get; }

		public void Load()
		{
			var repository = new PlayerNotificationRepository(server);
			repository.GetHistory(notificationId, HistoryLoaded);
		}

		private void HistoryLoaded(object sender, AsyncCallEventArgs eventArgs)
		{
			bool isLoaded = eventArgs.IsLoaded;
			if (isLoaded)
			{
				// Items is replaced only on success; after a failure it keeps its earlier value.
				Items = eventArgs.Objects.Cast<BLNotificationHistoryItem>().ToList();
				LoadImages();
			}
			// OnLoad is called on both success and failure, after any images are in place.
			OnLoad(isLoaded);
		}

		private void LoadImages()
		{
			// Cache keyed by URL; null records a URL that could not be loaded. Example: three
			// items sharing one URL cause one download and all get the same Image.
			IDictionary<string, Image> imagesByUrl = new Dictionary<string, Image>();
			foreach (var item in Items)
			{
				var pictureUrl = item.PictureUrl;
				// Items that already have a picture or have no URL are skipped.
				if (item.Picture == null && !string.IsNullOrEmpty(pictureUrl))
				{
					if (imagesByUrl.ContainsKey(pictureUrl))
					{
						item.Picture = imagesByUrl[pictureUrl];
						continue;
					}
					// URLs that are not absolute are cached as null and never requested.
					if (!Uri.TryCreate(pictureUrl, UriKind.Absolute, out var imageUri))
					{
						imagesByUrl[pictureUrl] = null;
						continue;
					}
					try
					{
						using (var response = WebRequest.Create(imageUri).GetResponse())
						{
							using (var stream = response.GetResponseStream())
							{
								if (stream == null)
								{
									imagesByUrl[pictureUrl] = null;
									continue;
								}
								// The copy is not disposed here, because a GDI+ image read from a
								// stream needs that stream to stay open.
								var memoryStream = new MemoryStream();
								stream.CopyTo(memoryStream);
								var image = Image.FromStream(memoryStream);
								imagesByUrl[pictureUrl] = image;
								item.Picture = image;
							}
						}
					}
					catch (WebException)
					{
						// Only WebException is caught; other errors leave the loop and
						// HistoryLoaded.
						imagesByUrl[pictureUrl] = null;
					}
				}
			}
		}
	}
}
