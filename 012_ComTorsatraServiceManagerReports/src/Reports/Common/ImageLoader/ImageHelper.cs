/*
 * Drives an image box and its delete button for one image, which can come from stored bytes, a URL
 * or a file on disk. InitImage picks the source, and every path ends in SetImageProperties. That
 * method also enforces the 128x128 pixel limit, shows error hints and sets the placeholder text.
 * URL downloads share one WebClient, and starting a new load, deleting, or choosing a disk file
 * cancels any download in flight. ImageUrl holds the URL of the image being shown or loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader
{
	internal class ImageHelper
	{
		private readonly string serverUrl;
		private readonly ToolTipController toolTipController;
		private readonly SimpleButton deleteButton;
		private readonly PictureEdit pictureEdit;
		private readonly WebClient imageWebClient;

		public ImageHelper(PictureEdit pictureEdit, ToolTipController toolTipController, SimpleButton deleteButton, string serverUrl)
		{
			this.pictureEdit = pictureEdit;
			this.serverUrl = serverUrl;
			this.toolTipController = toolTipController;
			this.deleteButton = deleteButton;
			DevExpressControlHelper.ConfigureDefaultToolTip(this.toolTipController);
			imageWebClient = new WebClient();
		}

		public bool ImageIsLoading => imageWebClient.IsBusy;
		public string ImageUrl { get; private set; }

		public void InitImage(byte[] image, string imageUrl)
		{
			// ImageUrl is kept even when bytes are given, and the bytes take priority over the
			// URL.
			ImageUrl = imageUrl;
			if (image != null)
			{
				SetImage(ImageUtils.ToImage(image));
				return;
			}

			if (!String.IsNullOrEmpty(imageUrl))
			{
				LoadImage(imageUrl);
				return;
			}

			SetImageInitial();
		}

		public void AddImageFromUrl(IWin32Window view)
		{
			var imageUrlForm = new ImageUrlForm();
			if (imageUrlForm.ShowDialog(view) == DialogResult.OK)
			{
				LoadImage(imageUrlForm.Url);
			}
		}

		public byte[] GetImage()
		{
			var image = pictureEdit.Image;
			if (image == null)
			{
				return null;
			}

			return ImageUtils.ToByteArray(image, image.RawFormat);
		}

		public void DeleteImage()
		{
			CancelImageLoading();
			SetImageInitial();
		}

		public void AddImageFromDisk()
		{
			try
			{
				var image = ImageUtils.OpenDialogImage();
				if (image == null)
				{
					return;
				}

				StopLoadingAndSetImage(image);
			}
			catch (Exception ex)
			{
				CancelImageLoading();
				SetImageError(ex.Message);
			}
		}

		private void CheckImageSize()
		{
			var image = pictureEdit.Image;
			// This runs after the image has already been assigned, so on a throw the large image
			// stays in the editor unless a catch in the caller switches to the error state.
			// AddImageFromDisk and LoadImageAsync have such a catch.
			if (image.Width > 128 || image.Height > 128)
			{
				throw new TorsatraException("Maximum image size is 128x128 pixels");
			}
		}

		private void SetImageProperties(Image image, string text = " ", string error = null)
		{
			pictureEdit.Image = image;
			if (pictureEdit.Image != null)
			{
				CheckImageSize();
			}

			pictureEdit.Properties.NullText = text;
			pictureEdit.ToolTip = error;
			if (!string.IsNullOrEmpty(error))
			{
				toolTipController.ShowHint(error, pictureEdit, ToolTipLocation.Default);
			}
		}

		private void StopLoadingAndSetImage(Image image)
		{
			CancelImageLoading();
			SetImageProperties(image);
			DeleteImageEnabled(true);
		}

		private void SetImage(Image image)
		{
			SetImageProperties(image);
			DeleteImageEnabled(true);
		}

		private void SetImageInitial()
		{
			SetImageProperties(null, "No image");
			DeleteImageEnabled(false);
		}

		private void SetImageError(string error)
		{
			SetImageProperties(null, "Unable to load image Click for details", error);
			DeleteImageEnabled(false);
		}

		private void DeleteImageEnabled(bool enable)
		{
			deleteButton.Enabled = enable;
		}

		private void CancelImageLoading()
		{
			imageWebClient.CancelAsync();
			// Clearing ImageUrl here means a replaced or deleted image no longer reports the old
			// URL.
			ImageUrl = null;
		}

		private async void LoadImage(string url)
		{
			try
			{
				// Cancels any earlier download, which also clears ImageUrl. It then shows the
				// editor's InitialImage, with the delete button enabled, while the new image
				// loads.
				StopLoadingAndSetImage(pictureEdit.Properties.InitialImage);
				await LoadImageAsync(url);
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessError(ex);
			}
		}

		private async System.Threading.Tasks.Task LoadImageAsync(string url)
		{
			try
			{
				// This is set after the cancel in LoadImage has cleared ImageUrl, so it names the
				// download now in progress.
				ImageUrl = url;
				var uri = GetUri(url);
				var data = await imageWebClient.DownloadDataTaskAsync(uri);
				// On success the delete button stays enabled from the placeholder step. A
				// size-check throw here lands in the general catch below and shows the error
				// state.
				SetImageProperties(GetImageFromBytes(data));
			}
			catch (OperationCanceledException)
			{
				// A cancelled download leaves the state set by whoever cancelled it.
			}
			catch (Exception e)
			{
				ImageUrl = null;
				SetImageError(e.Message);
			}
		}

		private Uri GetUri(string url)
		{
			var uri = new Uri(url, UriKind.RelativeOrAbsolute);
			if (uri.IsAbsoluteUri)
			{
				return uri;
			}
			return new Uri(new Uri(serverUrl, UriKind.Absolute), uri);
		}

		private static Image GetImageFromBytes(byte[] bytes)
		{
			var ms = new MemoryStream(bytes, 0, bytes.Length);
			ms.Write(bytes, 0, bytes.Length);
			return Image.FromStream(ms, true);
		}
	}
}
