// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutGroup (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>A group of layout items, drawn with a caption and border unless turned off.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }

        internal List<BaseLayoutItem> ItemList => items;

        public bool GroupBordersVisible { get; set; } = true;

        /// <summary>
        /// Only stored in this stub, which draws no expand button. DevExpress shows one in the
        /// group's caption.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public Image CaptionImage { get; set; }

        public GroupElementLocation CaptionImageLocation { get; set; }

        public LayoutControlItem AddItem(string text, System.Windows.Forms.Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Add(item);
            return item;
        }

        public BaseLayoutItem Add(BaseLayoutItem item)
        {
            Insert(items.Count, item);
            return item;
        }

        internal void Insert(int index, BaseLayoutItem item)
        {
            item.Parent?.Remove(item);
            item.Parent = this;
            items.Insert(index, item);
            Owner?.OnItemAdded(item);
            OnChanged();
        }

        public void Remove(BaseLayoutItem item)
        {
            if (items.Remove(item))
            {
                item.Parent = null;
                OnChanged();
            }
        }

        /// <summary>Adds a new group with caption <paramref name="text"/>.</summary>
        public LayoutControlGroup AddGroup(string text)
        {
            var group = new LayoutControlGroup { Text = text, Name = text };
            Add(group);
            return group;
        }

        public LayoutControlGroup AddGroup(LayoutControlGroup group)
        {
            Add(group);
            return group;
        }

        public void Clear()
        {
            foreach (var item in items) item.Parent = null;
            items.Clear();
            OnChanged();
        }

        private bool enabled = true;

        /// <summary>Enables or disables the controls of the group's items.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (var item in Items)
                {
                    if (item is LayoutControlItem controlItem && controlItem.Control != null) controlItem.Control.Enabled = value;
                    else if (item is LayoutGroup group) group.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Only stored: ArrangeGroup in this stub always stacks items top to bottom and never reads
        /// OptionsTableLayoutGroup. DevExpress arranges a group whose LayoutMode is Table into its
        /// defined rows and columns.
        /// </summary>
        public LayoutMode LayoutMode { get; set; }

        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();

        public void BeginUpdate()
        {
            Owner?.BeginUpdate();
        }

        public void EndUpdate()
        {
            Owner?.EndUpdate();
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            return Add(item);
        }
    }
}
