/*
 * Lays out the icon editor. After the base class sizes the content area, CalcContentRect cuts a
 * square off its right end for the icon and narrows the text area by the same width. IsIconClick
 * tests a point against that square. ImageList and ImageIndex are read from the repository item,
 * and ImageIndex falls back to -1 when the item is missing or of another type.
 */
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit
{
    /// <summary>
    /// Layout of a CustomIconTextEdit: a square icon at the right end of the content, which the
    /// text does not cover.
    /// </summary>
    public class CustomIconTextEditViewInfo : TextEditViewInfo
    {
        public CustomIconTextEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        public new RepositoryItemCustomIconTextEdit Item
        {
            get { return base.Item as RepositoryItemCustomIconTextEdit; }
        }

        public object ImageList => Item?.ImageList;

        public int ImageIndex => Item?.ImageIndex ?? -1;

        public Rectangle IconRectangle { get; private set; }

        public bool IsIconClick(Point point)
        {
            return IconRectangle.Contains(point);
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
            var content = ContentRect;
            int size = content.Height;
            // For content at left 0, top 2, 100 wide and 20 high, the icon is 20 by 20 at x 80,
            // and the text keeps a width of 80.
            IconRectangle = new Rectangle(content.Right - size, content.Top, size, size);
            ContentRect = new Rectangle(content.Left, content.Top, content.Width - size, content.Height);
        }
    }
}
