// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutControl (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>Lays its items out top to bottom: each group as a captioned block, each control item as a row with
    /// its caption on the left (captions of a group share one width) and its control filling the rest.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        private const int CaptionHeight = 20;
        private LayoutControlGroup root;
        private int updateCount;

        public LayoutControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Root = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.RootOwner = null;
                root = value;
                if (root != null) root.RootOwner = this;
                RequestLayout();
            }
        }

        /// <summary>
        /// Only stored in this stub. In DevExpress, turning it on lets users open layout
        /// customization from the control's context menu, which the stub never shows.
        /// </summary>
        public bool AllowCustomization { get; set; }

        public IDXMenuManager MenuManager { get; set; }

        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public int ClientHeight => ClientSize.Height;

        /// <summary>All the items, groups included.</summary>
        public ReadOnlyItemCollection Items => new ReadOnlyItemCollection(AllItems(Root).ToList());

        private static System.Collections.Generic.IEnumerable<BaseLayoutItem> AllItems(LayoutGroup group)
        {
            if (group == null) yield break;
            foreach (var item in group.Items)
            {
                yield return item;
                if (item is LayoutGroup inner)
                    foreach (var nested in AllItems(inner)) yield return nested;
            }
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RequestLayout();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Removes every item and the controls they showed.</summary>
        public void Clear()
        {
            foreach (var item in AllItems(Root).OfType<LayoutControlItem>().ToList())
                if (item.Control != null) Controls.Remove(item.Control);
            foreach (var label in Controls.OfType<ItemLabel>().ToList()) Controls.Remove(label);
            Root.Clear();
        }

        public void HideItem(BaseLayoutItem item)
        {
            // This stub only sets the item's Visibility, so ArrangeGroup skips it. DevExpress's
            // HideItem instead moves the item to the Hidden Items list of the customization form.
            item.Visibility = LayoutVisibility.Never;
        }

        public LayoutHitInfo CalcHitInfo(Point point)
        {
            var item = AllItems(Root).Where(i => !i.IsHidden && i.ViewInfo.BoundsRelativeToControl.Contains(point))
                .OrderBy(i => i.ViewInfo.BoundsRelativeToControl.Width * i.ViewInfo.BoundsRelativeToControl.Height).FirstOrDefault();
            return new LayoutHitInfo(item);
        }

        internal void OnItemAdded(BaseLayoutItem item)
        {
            if (item is LayoutControlItem controlItem && controlItem.Control != null && controlItem.Control.Parent != this)
                Controls.Add(controlItem.Control);
        }

        internal void RequestLayout()
        {
            if (updateCount == 0) PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Root == null || updateCount > 0) return;
            // Unlike DevExpress, which paints item and group captions itself, this stub shows them
            // as Label child controls, so each layout pass removes the old ones before
            // ArrangeGroup adds new ones.
            foreach (var label in Controls.OfType<ItemLabel>().ToList()) Controls.Remove(label);
            var bottom = ArrangeGroup(Root, new Rectangle(Point.Empty, ClientSize));
            Root.ViewInfo.BoundsRelativeToControl = new Rectangle(0, 0, ClientSize.Width, bottom);
        }

        /// <summary>Places the group's items from the top of <paramref name="bounds"/>; returns the bottom reached.</summary>
        private int ArrangeGroup(LayoutGroup group, Rectangle bounds)
        {
            var y = bounds.Top;
            // Caption widths are shared only among the direct items of this group, whatever
            // OptionsItemText.TextAlignMode says. DevExpress by default aligns captions across the
            // whole layout control.
            var captionWidth = 0;
            using (var g = CreateGraphics())
                foreach (var item in group.Items.OfType<LayoutControlItem>().Where(i => !i.IsHidden && i.TextVisible && i.Text.Length > 0))
                    captionWidth = Math.Max(captionWidth, (int)Math.Ceiling(g.MeasureString(StripTags(item.Text), Font).Width));
            foreach (var item in group.Items)
            {
                if (item.IsHidden)
                {
                    if (item is LayoutControlItem hidden && hidden.Control != null) hidden.Control.Visible = false;
                    continue;
                }
                var padding = item.Padding;
                if (item is LayoutGroup inner)
                {
                    var top = y;
                    if (inner.GroupBordersVisible && inner.TextVisible)
                    {
                        var caption = new ItemLabel { Text = StripTags(inner.Text), Location = new Point(bounds.Left + 2, y), Size = new Size(bounds.Width - 4, CaptionHeight), Font = new Font(Font, FontStyle.Bold) };
                        Controls.Add(caption);
                        inner.ViewInfo.BorderInfo.CaptionBounds = caption.Bounds;
                        inner.ViewInfo.BorderInfo.CaptionImageBounds = inner.CaptionImage == null ? Rectangle.Empty
                            : new Rectangle(caption.Right - inner.CaptionImage.Width, y, inner.CaptionImage.Width, inner.CaptionImage.Height);
                        y += CaptionHeight;
                    }
                    var indent = inner.GroupBordersVisible || inner.EnableIndentsWithoutBorders == DevExpress.Utils.DefaultBoolean.True ? padding.Left : 0;
                    y = ArrangeGroup(inner, new Rectangle(bounds.Left + indent, y, bounds.Width - indent - (inner.GroupBordersVisible ? padding.Right : 0), 0));
                    inner.ViewInfo.BoundsRelativeToControl = new Rectangle(bounds.Left, top, bounds.Width, y - top);
                    continue;
                }
                if (!(item is LayoutControlItem controlItem)) continue;
                var control = controlItem.Control;
                var height = control?.Height ?? 20;
                if (controlItem.SizeConstraintsType == SizeConstraintsType.Custom && controlItem.MinSize.Height > 0) height = Math.Max(height, controlItem.MinSize.Height);
                var rowTop = y + padding.Top;
                var x = bounds.Left + padding.Left;
                if (controlItem.TextVisible && controlItem.Text.Length > 0)
                {
                    var width = controlItem.TextAlignMode == TextAlignModeItem.CustomSize && controlItem.TextSize.Width > 0 ? controlItem.TextSize.Width : captionWidth;
                    var label = new ItemLabel { Text = StripTags(controlItem.Text), Location = new Point(x, rowTop), Size = new Size(width, height) };
                    Controls.Add(label);
                    controlItem.ViewInfo.LabelInfo.TextBounds = label.Bounds;
                    controlItem.ViewInfo.LabelInfo.ImageBounds = controlItem.Image == null ? Rectangle.Empty
                        : new Rectangle(label.Right - controlItem.Image.Width, rowTop, controlItem.Image.Width, controlItem.Image.Height);
                    x += width + (controlItem.TextToControlDistance > 0 ? controlItem.TextToControlDistance : OptionsItemText.TextToControlDistance);
                }
                if (control != null)
                {
                    if (control.Parent != this) Controls.Add(control);
                    control.Visible = true;
                    control.Bounds = new Rectangle(x, rowTop, Math.Max(10, bounds.Right - padding.Right - x), height);
                }
                controlItem.ViewInfo.BoundsRelativeToControl = new Rectangle(bounds.Left, y, bounds.Width, height + padding.Height);
                controlItem.Location = controlItem.ViewInfo.BoundsRelativeToControl.Location;
                controlItem.Size = controlItem.ViewInfo.BoundsRelativeToControl.Size;
                y += height + padding.Height;
            }
            return y;
        }

        private static string StripTags(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, "<[^>]+>", string.Empty);
        }

        /// <summary>A caption drawn by the layout.</summary>
        private sealed class ItemLabel : Label
        {
            public ItemLabel()
            {
                TextAlign = ContentAlignment.MiddleLeft;
                AutoEllipsis = true;
            }
        }

        public int ClientWidth => ClientSize.Width;
    }
}
