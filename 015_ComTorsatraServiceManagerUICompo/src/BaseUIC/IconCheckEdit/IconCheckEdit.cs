/*
 * Adds a check editor that draws an icon from an image collection next to its check glyph.
 * RepositoryItemIconCheckEdit holds the ImageList and ImageIndex settings and registers the editor
 * name with its editor, view info and painter types; the static constructors of both IconCheckEdit
 * and RepositoryItemIconCheckEdit run this registration, so it happens as soon as either type is
 * first used. The view info reserves room for the icon by shifting the glyph, caption and focus
 * rectangle right. The painter draws the standard content first and then the icon into that
 * reserved rectangle.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.IconCheckEdit
{
    public class IconCheckEdit : CheckEdit
    {
        static IconCheckEdit()
        {
          
            RepositoryItemIconCheckEdit.RegisterIconCheckEdit();
        }

        public override string EditorTypeName { get { return "IconCheckEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemIconCheckEdit Properties
        {
            // Returns null if the base properties are some other repository item type, since this
            // is an as-cast.
            get { return base.Properties as RepositoryItemIconCheckEdit; }
        }
    }





    public class IconCheckEditPainter : CheckEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            // The standard glyph and caption are drawn first, so the icon is painted over them at
            // IconRect.
            base.DrawContent(info);
            var viewInfo = info.ViewInfo as IconCheckEditViewInfo;
            if (viewInfo == null) return;
            // An ImageIndex of -1 means no icon is set, and nothing extra is drawn.
            if (viewInfo.ImageList != null && viewInfo.ImageIndex != -1)
                info.Cache.Paint.DrawImage(info.Cache, viewInfo.ImageList, viewInfo.ImageIndex, viewInfo.IconRect, true);
        }
    }





    public class IconCheckEditViewInfo : CheckEditViewInfo
    {
        /// <summary>
        /// Used only when computing best fit, with one separator on each side of the icon.
        /// </summary>
        private const int separatorWidth = 3;
        private Rectangle fIconRect;

        public IconCheckEditViewInfo(RepositoryItem item)
            : base(item)
        {
            fIconRect = Rectangle.Empty;
        }

        public object ImageList => Item.ImageList;

        public int ImageIndex => Item.ImageIndex;

        public new RepositoryItemIconCheckEdit Item => base.Item as RepositoryItemIconCheckEdit;

        protected override void Assign(BaseControlViewInfo info)
        {
            base.Assign(info);
            var viewInfo = info as IconCheckEditViewInfo;
            if (viewInfo == null) return;
            // Copies the icon rectangle so that a cloned view info keeps the same layout without
            // recalculating it.
            fIconRect = viewInfo.fIconRect;
        }

        public override Size CalcBestFit(Graphics g)
        {
            var size = base.CalcBestFit(g);
            // Example: a 16-pixel-wide image adds 2 * 3 + 16 = 22 pixels to the base width.
            // Without a usable image the size is 0, so the width grows by 6.
            size.Width += 2 * separatorWidth + GetImageSize().Width;
            return size;
        }

        protected internal Rectangle IconRect => fIconRect;

        public override void Offset(int x, int y)
        {
            base.Offset(x, y);
            // Offsetting Rectangle.Empty would move its location and make it non-empty, so an
            // unset rectangle is left alone.
            if (!fIconRect.IsEmpty)
                fIconRect.Offset(x, y);
        }

        /// <summary>
        /// The base call must run first because the icon position comes from the unshifted glyph
        /// rectangle. After that the glyph, caption and focus rectangle all move right by the icon
        /// width; with no image the width is 0 and nothing moves.
        /// </summary>
        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
            fIconRect = CalcIconRect(ContentRect);
            var glyphRect = CheckInfo.GlyphRect;
            glyphRect.Offset(fIconRect.Width, 0);
            CheckInfo.GlyphRect = glyphRect;
            var textRect = CheckInfo.CaptionRect;
            textRect.Offset(fIconRect.Width, 0);
            CheckInfo.CaptionRect = textRect;
            fFocusRect.Offset(fIconRect.Width, 0);
        }

        private Rectangle CalcIconRect(Rectangle content)
        {
            var rect = CheckInfo.GlyphRect;
            rect.Size = GetImageSize();
            // Centers the icon vertically. Example: content top 2, height 20, icon height 16 gives
            // 2 + 10 - 8 = 4.
            rect.Location = new Point(CheckInfo.GlyphRect.Left, content.Top + content.Height / 2 - rect.Height / 2);
            return rect;
        }

        private Size GetImageSize()
        {
            var imageCollection = ImageList as ImageCollection;
            // Only an ImageCollection supplies a size. Any other ImageList object, or an index of
            // -1, yields 0x0, so no space is reserved.
            if (imageCollection != null && ImageIndex != -1)
                return imageCollection.ImageSize;
            
            return new Size(0, 0);
        }
    }





    [UserRepositoryItem("RegisterIconCheckEdit")]
    public class RepositoryItemIconCheckEdit : RepositoryItemCheckEdit
    {
        public const string IconCheckEditName = "IconCheckEdit";
        private object imageList;
        private int imageIndex;

        static RepositoryItemIconCheckEdit()
        {
            RegisterIconCheckEdit();
        }

        public RepositoryItemIconCheckEdit()
        {
            imageList = null;
            imageIndex = -1;
        }

        public override string EditorTypeName => IconCheckEditName;

        public static void RegisterIconCheckEdit()
        {
            // Maps the editor name to the editor, repository item and view info types, and
            // supplies a painter instance.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(IconCheckEditName, typeof (IconCheckEdit),
                typeof (RepositoryItemIconCheckEdit), typeof (IconCheckEditViewInfo),
                new IconCheckEditPainter(), true));
        }

        public override void Assign(RepositoryItem item)
        {
            // BeginUpdate and EndUpdate batch change notifications. The finally block makes sure
            // EndUpdate also runs on the early return when the source is not an icon item.
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemIconCheckEdit;
                if (source == null) return;
                imageList = source.ImageList;
                imageIndex = source.ImageIndex;
            }
            finally
            {
                EndUpdate();
            }
        }
        
        [Description("Gets or sets the source of images to be displayed within the editor."), TypeConverter(typeof (DevExpress.Utils.Design.ImageCollectionImagesConverter))]
        [Category("Appearance")]
        public object ImageList
        {
            get { return imageList; }
            set
            {
                // Skips OnPropertiesChanged when the same object reference is assigned again, so
                // the editor is not redrawn for no change.
                if (ImageList == value) return;
                imageList = value;
                OnPropertiesChanged();
            }
        }

        [Description("Gets or sets the index of the image displayed on the editor."), DefaultValue(-1), Editor(typeof (DevExpress.Utils.Design.ImageIndexesEditor), typeof (System.Drawing.Design.UITypeEditor)), DevExpress.Utils.ImageList("ImageList")]
        [Category("Appearance")]
        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                // Setting the same index again raises no change notification.
                if (ImageIndex == value) return;
                imageIndex = value;
                OnPropertiesChanged();
            }
        }

        public override BaseEditViewInfo CreateViewInfo() { return new IconCheckEditViewInfo(this); }

        public override BaseEditPainter CreatePainter() { return new IconCheckEditPainter(); }
    }
}
