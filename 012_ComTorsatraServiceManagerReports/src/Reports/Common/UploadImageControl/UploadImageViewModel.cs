/*
 * Holds the image bytes behind the picker control and the rules they are checked against. Every
 * user path (file dialog, dropped file, web dialog, clipboard, clear) ends in ReplaceImage, which
 * sets Image and marks ImageChanged; assigning Image directly leaves that flag alone. The Image
 * setter refreshes the paste and clear commands. ValidateProperty checks the bytes for emptiness,
 * byte length, exact size and minimum and maximum size, depending on which limits were supplied.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using WFClipboard = System.Windows.Forms.Clipboard;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl
{
    /// <summary>
    /// Логика поведения контрола загрузки картинки
    /// </summary>
    public class UploadImageViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// An empty Size (0 x 0) switches the matching check off; maxSize and minSize are set only
        /// by the constructor taking them.
        /// </summary>
        private Size allowedSize;
        private readonly Size maxSize;
        private readonly Size minSize;
        private readonly string serverUrlString;
        private byte[]? image;
        private long? maxImageLength;
        private Size previewSize;
        private bool clearButtonVisible;
        private bool isEnable;

        public UploadImageViewModel(string serverUrlString, Size previewSize)
        {
            this.serverUrlString = serverUrlString;
            PreviewSize = previewSize;
            ClearButtonVisible = true;
            // New instances accept an empty image until CanBeEmpty is turned off.
            CanBeEmpty = true;
            IsEnable = true;
            ImageChanged = false;

            LoadFromFileCommand = new DelegateCommand(LoadFromFile);
            LoadFromUrlCommand = new DelegateCommand(LoadFromUrl);
            // Clearing goes through ReplaceImage, so it also marks ImageChanged.
            ClearCommand = new DelegateCommand(() => ReplaceImage(null), CanDeleteImage);
            // Paste is allowed only while the Windows Forms clipboard holds an image; the Image
            // setter asks the command to re-check.
            PasteCommand = new DelegateCommand(PasteImage, WFClipboard.ContainsImage);
        }

        public UploadImageViewModel(string serverUrlString, Size previewSize, Size allowedSize) : this(serverUrlString, previewSize)
        {
            AllowedSize = allowedSize;
            ImageChanged = false;
        }

        /// <summary>
        /// A zero width or height in minSize still counts as a limit if the other side is non-zero;
        /// e.g. minSize 100 x 0 demands a width of at least 100 and accepts any height.
        /// </summary>
        public UploadImageViewModel(string serverUrlString, Size previewSize, Size minSize, Size maxSize, long? maxImageLength = null) : this(serverUrlString, previewSize)
        {
            this.maxSize = maxSize;
            this.minSize = minSize;
            this.maxImageLength = maxImageLength;
        }

        public ICommand LoadFromFileCommand { get; set; }

        public ICommand LoadFromUrlCommand { get; set; }

        public DelegateCommand ClearCommand { get; set; }

        public DelegateCommand PasteCommand { get; }

        public byte[]? Image
        {
            get => this.image;
            set
            {
                if (SetPropertyValue(ref this.image, value))
                {
                    PasteCommand.RaiseCanExecuteChanged();
                    ClearCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public Size PreviewSize
        {
            get => this.previewSize;
            set => SetPropertyValue(ref this.previewSize, value);
        }

        public Size AllowedSize
        {
            get => this.allowedSize;
            set => SetPropertyValue(ref this.allowedSize, value);
        }

        public bool ClearButtonVisible
        {
            get => this.clearButtonVisible;
            set => SetPropertyValue(ref this.clearButtonVisible, value);
        }

        public bool CanBeEmpty { get; set; }

        public bool ImageChanged { get; private set; }

        public bool IsEnable
        {
            get => this.isEnable;
            set => SetPropertyValue(ref this.isEnable, value);
        }

        private void LoadFromFile()
        {
            string? fileName = ImageUtils.OpenDialogImageFile();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            SetImageFromFile(fileName);
        }

        public void SetImageFromFile(string fileName)
        {
            using System.Drawing.Image picture = System.Drawing.Image.FromFile(fileName);
            ReplaceImage(ImageUtils.ToByteArray(picture, picture.RawFormat));
        }

        private void LoadFromUrl()
        {
            LoadImageFromWebViewModel viewModel = new LoadImageFromWebViewModel(this.serverUrlString);
            // The dialog reports success through Saved; the image is replaced only when it
            // confirms a load.
            viewModel.Saved += isLoaded =>
            {
                if (isLoaded)
                {
                    ReplaceImage(viewModel.Image);
                }
            };

            LoadImageFromWebWindow window = new LoadImageFromWebWindow(viewModel);
            window.ShowDialog();
        }

        private void PasteImage()
        {
            Image? image = WFClipboard.GetImage();
            if (image == null)
            {
                return;
            }

            // MemoryBmp, the raw format of an in-memory bitmap such as a clipboard image, cannot
            // be saved as is, so such images are encoded as PNG.
            var format = Equals(image.RawFormat, System.Drawing.Imaging.ImageFormat.MemoryBmp)
                ? System.Drawing.Imaging.ImageFormat.Png
                : image.RawFormat;

            ReplaceImage(ImageUtils.ToByteArray(image, format));
        }

        private void ReplaceImage(byte[]? newImage)
        {
            Image = newImage;
            // Set even when the bytes are the same or null, so any user action counts as a change.
            ImageChanged = true;
        }

        private bool CanDeleteImage()
        {
            // Hiding the clear button also disables the clear command.
            return ClearButtonVisible && Image != null;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName != nameof(Image))
            {
                yield break;
            }

            // A missing image ends validation: it yields one error when CanBeEmpty is off, none
            // otherwise.
            if (Image == null)
            {
                if (!CanBeEmpty)
                {
                    yield return new ValidationError("Value can't be empty");
                }
                yield break;
            }

            if (this.maxImageLength.HasValue && Image.Length > this.maxImageLength)
            {
                // Integer division: a limit of 1,500,000 bytes is shown as 1MB.
                yield return new ValidationError($"Maximum file size is {this.maxImageLength / 1000000}MB");
            }

            // All checks below run and each failure yields its own error; e.g. a 100 x 50 image
            // with AllowedSize 64 x 64 and maxSize 80 x 80 yields both the exact-size and
            // maximum-size errors.
            var picture = ImageUtils.ToImage(Image);
            if (!this.allowedSize.IsEmpty && this.allowedSize != picture.Size)
            {
                yield return new ValidationError($"Image size must be {this.allowedSize.Width}x{this.allowedSize.Height} px");
            }

            if (!this.maxSize.IsEmpty)
            {
                if (picture.Size.Width > this.maxSize.Width
                    || picture.Size.Height > this.maxSize.Height)
                {
                    yield return new ValidationError($"Maximum image size is {this.maxSize.Width}x{this.maxSize.Height} px");
                }
            }

            if (!this.minSize.IsEmpty)
            {
                if (picture.Size.Width < this.minSize.Width
                    || picture.Size.Height < this.minSize.Height)
                {
                    yield return new ValidationError($"Minimum image size is {this.minSize.Width}x{this.minSize.Height} px");
                }
            }
        }
    }
}
