/*
 * Backs the dialog that fetches an image by address. Preview loads the bytes for Url and either
 * shows them or raises the error state. Save reruns Preview and confirms the dialog only when an
 * image arrived.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CSharpFunctionalExtensions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl
{
    /// <summary>
    /// Логика поведения формы загрузки картинки с сайта
    /// </summary>
    public class LoadImageFromWebViewModel : AsyncSaveViewModel
    {
        private byte[]? image;
        private bool isError;
        private string? errorString;
        private readonly Uri serverUri;

        private string? url;

        public LoadImageFromWebViewModel(string serverUrlString)
        {
            PreviewCommand = new AsyncCommand(Preview);
            // Throws UriFormatException for a string that is not an absolute URI.
            this.serverUri = new Uri(serverUrlString);
        }

        public ICommand PreviewCommand { get; }

        public byte[]? Image
        {
            get => this.image;
            set => SetPropertyValue(ref this.image, value);
        }

        public string? Url
        {
            get => this.url;
            set => SetPropertyValue(ref this.url, value);
        }

        public bool IsError
        {
            get => this.isError;
            set => SetPropertyValue(ref this.isError, value);
        }

        public string? ErrorString
        {
            get => this.errorString;
            set => SetPropertyValue(ref this.errorString, value);
        }

        private async Task Preview()
        {
            // An empty Url clears the image but leaves IsError and ErrorString as they were.
            if (string.IsNullOrEmpty(this.Url))
            {
                Image = null;
                return;
            }

            // The server uri and Url pass through SetServerUriToRelativeUri before loading, and a
            // failure arrives as a Result whose Error text is shown.
            Result<byte[]> result = await ImageLoader.ImageLoader.LoadImage(this.serverUri.SetServerUriToRelativeUri(this.Url));
            if (result.IsSuccess)
            {
                // ErrorString keeps its last text on success; only IsError is reset.
                IsError = false;
                Image = result.Value;
            }
            else
            {
                Image = null;
                IsError = true;
                ErrorString = result.Error;
            }
        }

        protected override async Task Save()
        {
            // Loading again means the saved bytes always belong to the current Url, even if it was
            // edited after the last preview.
            await Preview();
            if (!IsError && Image != null)
            {
                base.OnSave(true);
            }
        }
    }
}
