// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ShapeCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The pictures of a document.</summary>
    public class ShapeCollection : Collection<Shape>
    {
        /// <summary>Places a picture loaded from <paramref name="source"/> at <paramref name="position"/>.</summary>
        public Shape InsertPicture(DocumentPosition position, DocumentImageSource source)
        {
            var shape = new Shape { Range = new DocumentRange(position, position) };
            shape.PictureFormat.Picture = source.CreateImage();
            shape.PictureFormat.PictureUri = (source as UriDocumentImageSource)?.Uri;
            Add(shape);
            return shape;
        }
    }
}
