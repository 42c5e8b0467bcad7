/*
 * Completes the shared image-loading view model: on a successful load it stores the downloaded
 * bytes in Image and clears the error flag.
 */
using CSharpFunctionalExtensions;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View
{
	internal class LoadImageViewModel : BaseLoadImageViewModel
	{
		public LoadImageViewModel(IMessenger messenger) : base(messenger)
		{
		}

		protected override void LoadImage(Result<byte[]> result)
		{
			IsError = false;
			Image = result.Value;
		}
	}
}
