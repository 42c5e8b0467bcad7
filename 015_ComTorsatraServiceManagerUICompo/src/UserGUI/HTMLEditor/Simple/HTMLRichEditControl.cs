/*
 * Rich edit control for HTML content that resolves image URLs against ServerUrl and sizes picture
 * shapes once their URI-based images finish loading. Before an HTML import it passes ServerUrl as
 * the import's source URI. After a document load or an HTML paste, FixNewShapes subscribes to
 * images still loading and parks reference images by URI. The load handler then resizes every
 * shape showing that image or a parked reference image with the same URI. CreateShape inserts a
 * picture at the caret and lets ShapeCreator apply the requested size once the image has loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using UriBasedOfficeImage = DevExpress.Office.Utils.UriBasedOfficeImage;
using UriBasedOfficeImageBase = DevExpress.Office.Utils.UriBasedOfficeImageBase;

// ReSharper disable InconsistentNaming

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple
{
    public class HtmlRichEditControl : CustomRichEditControl
    {
        /// <summary>
        /// Passed to the tag filter when HTML is pasted, and makes HtmlVisitor skip pictures when
        /// the document is written out as HTML.
        /// </summary>
        public static readonly DependencyProperty HideImageProperty =
			DependencyProperty.Register("HideImage", typeof(bool), typeof(HtmlRichEditControl));
		
		/// <summary>
		/// Base address for images: the source URI for HTML import, the base that CreateShape
		/// resolves image URLs against, and the root that GetRelativeUri strips from picture URIs.
		/// </summary>
		public static readonly DependencyProperty ServerUrlProperty =
			DependencyProperty.Register("ServerUrl", typeof(Uri), typeof(HtmlRichEditControl));

        /// <summary>
        /// Reference images waiting for a UriBasedOfficeImage with the same Uri to load; an entry
        /// is removed once that image's Loaded handler has run.
        /// </summary>
        private readonly IDictionary<string, List<UriBasedOfficeImageBase>> referenceImagesByUri;

        public HtmlRichEditControl()
        {
            FontSize = 12;
            referenceImagesByUri = new Dictionary<string, List<UriBasedOfficeImageBase>>();
            BeforeImport += OnRichEditControlBeforeImport;
        }
        
        public Uri ServerUrl
		{
			get => (Uri)GetValue(ServerUrlProperty);
			set => SetValue(ServerUrlProperty, value);
		}

		public bool HideImage
		{
			get => (bool) GetValue(HideImageProperty);
			set => SetValue(HideImageProperty, value);
		}
		
        private void OnRichEditControlBeforeImport(object sender, BeforeImportEventArgs e)
        {
            if (e.DocumentFormat == DocumentFormat.Html)
            {
                // Lets the HTML importer resolve relative image paths against the server; the
                // source URI is null when ServerUrl is unset.
                e.Options.SourceUri = ServerUrl?.ToString();
            }
        }

        public void FixNewShapes()
        {
            foreach (var shape in Document.Shapes)
            {
                if (shape.PictureFormat.Picture is UriBasedOfficeImageBase officeImage)
                {
                    // Loaded images are skipped entirely, so their shapes keep their current
                    // wrapping.
                    if (officeImage.IsLoaded)
                    {
                        continue;
                    }
                    // Failed images are left as they are. A pending UriBasedOfficeImage gets a
                    // Loaded handler; a pending reference image is parked by its Uri, to be sized
                    // when the matching image loads.
                    if (!officeImage.LoadFailed)
                    {
                        if (officeImage is UriBasedOfficeImage image)
                        {
                            image.Loaded += OnUriBasedOfficeImageLoaded;
                        }
                        else
                        {
                            if (officeImage is UriBasedOfficeReferenceImage referenceImage)
                            {
                                AddReferenceImage(referenceImage);
                            }
                        }
                    }
                }

                // Reached by non-URI pictures and by pending or failed URI images, but not by
                // loaded ones.
                shape.TextWrapping = TextWrappingType.Square;
                shape.TextWrappingSide = TextWrappingSide.Both;
            }
        }

        /// <summary>
        /// Appends the image to the list for its Uri, creating the list on first use; the same
        /// image added twice appears twice.
        /// </summary>
        private void AddReferenceImage(UriBasedOfficeReferenceImage image)
        {
            var key = image.Uri;
            List<UriBasedOfficeImageBase> items;
            if (referenceImagesByUri.ContainsKey(key))
            {
                items = referenceImagesByUri[key];
            }
            else
            {
                items = new List<UriBasedOfficeImageBase>();
                referenceImagesByUri.Add(key, items);
            }

            items.Add(image);
        }

        /// <summary>
        /// The handler unsubscribes itself, so it runs at most once per subscription. It gathers
        /// the loaded image and any reference images parked under the same Uri, drops that entry,
        /// and sizes every shape whose picture is one of them.
        /// </summary>
        private void OnUriBasedOfficeImageLoaded(object sender, EventArgs e)
        {
            var image = (UriBasedOfficeImage) sender;
            image.Loaded -= OnUriBasedOfficeImageLoaded;

            var images = new List<UriBasedOfficeImageBase>{image};
            var key = image.Uri;
            if (referenceImagesByUri.ContainsKey(key))
            {
                images.AddRange(referenceImagesByUri[key]);
                referenceImagesByUri.Remove(key);
            }

            foreach (var shape in Document.Shapes)
            {
                if (images.Contains(shape.PictureFormat.Picture))
                {
                    FixShapeSize(shape, image);
                }
            }

            images.Clear();
        }
        
        /// <summary>
        /// Only pictures without a pixel target size are changed, to their natural pixel size in
        /// document units (1/300 inch) at the control's DPI; e.g. 96x48 pixels at 96 dpi become
        /// 300x150.
        /// </summary>
        private void FixShapeSize(Shape shape, UriBasedOfficeImageBase officePicture)
        {
            if (officePicture.PixelTargetWidth == 0 && officePicture.PixelTargetHeight == 0)
            {
                shape.Size = Units.PixelsToDocuments(officePicture.SizeInPixels, DpiX, DpiY);
            }
        }

        protected override void OnDocumentLoaded()
        {
            base.OnDocumentLoaded();
            // Runs after the base handler so that the new document's shapes can be checked.
            FixNewShapes();
        }

        /// <summary>
        /// Expects the picture to be a UriBasedOfficeImageBase. A missing or zero dimension falls
        /// back to the image's own size; e.g. width 200 with height null on a 640x480 image gives
        /// 200x480 pixels, then converted to document units.
        /// </summary>
        public void ResizeShape(Shape shape, int? width, int? height)
        {
            var defaultSize = ((UriBasedOfficeImageBase) shape.PictureFormat.Picture).SizeInPixels;
            var imageSize = new System.Drawing.Size(GetSize(width, defaultSize.Width), GetSize(height, defaultSize.Height));
            shape.Size = Units.PixelsToDocuments(imageSize, DpiX, DpiY);
        }

        /// <summary>
        /// Resolves imageUrl against ServerUrl and inserts the picture at the caret through a new
        /// ShapeCreator, which holds the requested size until the image loads.
        /// </summary>
        public Shape CreateShape(string imageUrl, int? width, int? height)
        {
            var uri = ServerUrl.SetServerUriToRelativeUri(imageUrl).ToString();
            var creator = new ShapeCreator(this);
            return creator.CreateShape(uri, width, height);
        }

        private static int GetSize(int? size, int defaultSize)
        {
            var value = size.GetValueOrDefault();
            return value == 0 ? defaultSize : value;
        }

        /// <summary>
        /// Reverses CreateShape's resolution by turning the picture URI into a path relative to
        /// ServerUrl; HtmlVisitor writes it as the img src.
        /// </summary>
        public string GetRelativeUri(Shape shape)
        {
            var pictureUri = shape.PictureFormat.PictureUri;
            return ServerUrl.GetRelativeUriPath(pictureUri);
        }

        /// <summary>
        /// Holds one inserted shape and its requested size until the image's Loaded event; a new
        /// instance per CreateShape keeps separate loads from overwriting each other's state.
        /// </summary>
        private class ShapeCreator
        {
            private readonly HtmlRichEditControl richEditControl;
            private Shape shape;
            private int? width;
            private int? height;

            public ShapeCreator(HtmlRichEditControl richEditControl)
            {
                this.richEditControl = richEditControl;
            }

            public Shape CreateShape(string imageSource, int? width, int? height)
            {
                var document = richEditControl.Document;
                var shape = document.Shapes.InsertPicture(document.CaretPosition,
                    new UriDocumentImageSource(imageSource));
                var image = (UriBasedOfficeImage)shape.PictureFormat.Picture;
                // A pending image is sized in the Loaded handler, where its natural pixel size is
                // known for the fallbacks; a failed image is resized at once.
                if (!image.LoadFailed)
                {
                    this.shape = shape;
                    this.width = width;
                    this.height = height;
                    image.Loaded += OnUriBasedOfficeImageLoaded;
                }
                else
                {
                    richEditControl.ResizeShape(shape, width, height);
                }

                shape.TextWrapping = TextWrappingType.Square;
                shape.TextWrappingSide = TextWrappingSide.Both;

                return shape;
            }

            private void OnUriBasedOfficeImageLoaded(object sender, EventArgs e)
            {
                try
                {
                    ((UriBasedOfficeImage) sender).Loaded -= OnUriBasedOfficeImageLoaded;
                    richEditControl.ResizeShape(shape, width, height);
                }
                finally
                {
                    // Releases the shape and size even if resizing throws.
                    Clear();
                }
            }

            private void Clear()
            {
                shape = null;
                width = null;
                height = null;
            }
        }
    }
}
