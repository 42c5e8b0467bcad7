/*
 * Holds one bitmap, built once in the static constructor. It takes an image from the glyph of the
 * grid skin's "DropDownButton2" element and converts it from a WinForms image to a WPF bitmap.
 */
using DevExpress.Skins;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Windows.Media.Imaging;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.TrimmedText {
	public static class TrimmedTextImage {
		static TrimmedTextImage() {
			Image = WinFormsToWpfUtils.ConvertImage(SkinManager.GetSkinElement(SkinProductId.Grid, null, "DropDownButton2").Glyph.GetImages().Images[3]);
		}

		public static BitmapImage Image { get; }
	}
}
