// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.Shape (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A picture placed in a document.</summary>
    public class Shape
    {
        public ShapePictureFormat PictureFormat { get; } = new ShapePictureFormat();

        public SizeF Size { get; set; }

        public TextWrappingType TextWrapping { get; set; }

        public TextWrappingSide TextWrappingSide { get; set; }

        public ShapeHorizontalAlignment HorizontalAlignment { get; set; }

        public DocumentRange Range { get; set; }
    }
}
