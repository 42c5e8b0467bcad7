/*
 * Window for loading an image by address; it passes its view model to the base window class and
 * builds the XAML-defined content.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl
{
    /// <summary>
    /// Форма загрузки картинки с сайта
    /// </summary>
    public partial class LoadImageFromWebWindow
    {
        public LoadImageFromWebWindow(LoadImageFromWebViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
