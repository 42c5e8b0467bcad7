/*
 * Image loader that accepts a loaded picture only when its pixel size matches the chosen
 * orientation. Otherwise it sets an error text instead of storing the bytes.
 */
using CSharpFunctionalExtensions;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View
{
    internal class LoadOrientedImageViewModel : BaseLoadImageViewModel
    {
        private readonly bool isVertical;
        
        public LoadOrientedImageViewModel(IMessenger messenger, bool isVertical) : base(messenger)
        {
            this.isVertical = isVertical;
        }

        protected override void LoadImage(Result<byte[]> result)
        {
            var image = ByteArrayToBitmapImageUtils.ConvertToBitmapImage(result.Value);

            // Vertical requires exactly 720 wide by 1280 high, and horizontal requires exactly
            // 1280 wide by 720 high. For example, a 1280x720 picture given to the vertical loader
            // fails this test.
            bool isValidImage = isVertical
                                    ? image.PixelHeight.Equals(1280) && image.PixelWidth.Equals(720)
                                    : image.PixelHeight.Equals(720) && image.PixelWidth.Equals(1280);

            if (isValidImage)
            {
                IsError = false;
                Image = result.Value;
                return;
            }

            // On failure, Image keeps whatever it held before; only the error flag and the error
            // text change.
            IsError = true;
            ErrorString = isVertical ? "Image must have size 720x1280 px" : "Image must have size 1280x720 px";
        }
    }
}
