/*
 * Edits an image kept as a byte array, zoomed to fit, with the editor's menu shown only when
 * editable.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class ImageDataGUIConverter : BaseEditGUIConverter<ImageData, ImageEdit>
	{
		public ImageDataGUIConverter(bool isReadonly)
		{
			control = new ImageEdit();
			control.Properties.SizeMode = PictureSizeMode.Zoom;
			control.Properties.PictureStoreMode = PictureStoreMode.ByteArray;
			control.Properties.ShowMenu = !isReadonly;
		}

		public override ImageData Value
		{
			get
			{
				// An empty editor reads as null; otherwise the stored bytes are wrapped in a new
				// ImageData.
				if (control.EditValue == null)
				{
					return null;
				}

				return new ImageData((byte[])control.EditValue);
			}
			set => control.EditValue = value?.Content;
		}
	}
}
