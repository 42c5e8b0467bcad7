// Stand-in for the DevExpress type DevExpress.XtraLayout.BaseLayoutItem (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>An item of a layout: text, place, size, padding and visibility. Changing one lays the owner out again.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility = LayoutVisibility.Always;
        private string text = string.Empty;
        private bool textVisible = true;
        private Utils.Padding padding = new Utils.Padding(5, 5, 5, 5);

        public string Name { get; set; }

        public string CustomizationFormText { get; set; }

        public object Tag { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; OnChanged(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; OnChanged(); }
        }

        public Locations TextLocation { get; set; }

        public Size TextSize { get; set; }

        public int TextToControlDistance { get; set; } = 5;

        public Point Location { get; set; }

        public Size Size { get; set; }

        public int Width
        {
            get { return Size.Width; }
            set { Size = new Size(value, Size.Height); }
        }

        public int Height
        {
            get { return Size.Height; }
            set { Size = new Size(Size.Width, value); }
        }

        public Utils.Padding Padding
        {
            get { return padding; }
            set { padding = value; OnChanged(); }
        }

        public Utils.Padding Spacing { get; set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public bool IsHidden => Visibility == LayoutVisibility.Never || Visibility == LayoutVisibility.OnlyInCustomization;

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();

        public bool AllowHtmlStringInCaption { get; set; }

        public Image Image { get; set; }

        public ContentAlignment ImageAlignment { get; set; }

        /// <summary>The group holding the item.</summary>
        public LayoutGroup Parent { get; internal set; }

        /// <summary>The layout control showing the item.</summary>
        public LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.RootOwner;

        public BaseLayoutItemViewInfo ViewInfo { get; } = new BaseLayoutItemViewInfo();

        /// <summary>Moves the item into the group of <paramref name="target"/>, after (or before) it.</summary>
        public void Move(BaseLayoutItem target, InsertType insertType)
        {
            var group = target as LayoutGroup ?? target.Parent;
            if (group == null) return;
            Parent?.Remove(this);
            var index = target is LayoutGroup ? group.Items.Count : group.Items.IndexOf(target) + (insertType == InsertType.Left || insertType == InsertType.Top ? 0 : 1);
            group.Insert(Math.Max(0, Math.Min(index, group.Items.Count)), this);
        }

        protected void OnChanged()
        {
            Owner?.RequestLayout();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        public bool AllowHotTrack { get; set; } = true;

        public bool ShowInCustomizationForm { get; set; } = true;

        /// <summary>Hides the item (it stays in the customization list).</summary>
        public void HideToCustomization()
        {
            Visibility = LayoutVisibility.OnlyInCustomization;
        }

        /// <summary>Shows a hidden item again, placed next to <paramref name="target"/>.</summary>
        public void RestoreFromCustomization(BaseLayoutItem target, InsertType insertType)
        {
            Visibility = LayoutVisibility.Always;
            if (target != null && target != Parent) Move(target, insertType);
        }

        /// <summary>Shows a hidden item again at the end of <paramref name="group"/>.</summary>
        public void RestoreFromCustomization(LayoutControlGroup group)
        {
            RestoreFromCustomization(group, InsertType.Bottom);
        }

        /// <summary>Enables or disables the item (the control of a control item).</summary>
        public bool Enabled
        {
            get { return itemEnabled; }
            set
            {
                itemEnabled = value;
                if (this is LayoutControlItem item && item.Control != null) item.Control.Enabled = value;
            }
        }

        private bool itemEnabled = true;
    }
}
