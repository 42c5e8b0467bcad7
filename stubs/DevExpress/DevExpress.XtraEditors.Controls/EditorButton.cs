// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.EditorButton (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button of a button editor; <see cref="Click"/> is raised when it is pressed.</summary>
    public class EditorButton
    {
        private bool visible = true;
        private bool enabled = true;

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// In this stub the appearance argument is ignored, so Appearance stays a new, empty
        /// AppearanceObject; the DevExpress constructor applies the given appearance to the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            Caption = caption;
            Width = width;
            this.enabled = enabled;
            this.visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; } = -1;

        public bool IsLeft { get; set; }

        public bool IsDefaultButton { get; set; }

        public ImageLocation ImageLocation { get; set; }

        public Image Image { get; set; }

        public KeyShortcut Shortcut { get; set; }

        public string ToolTip { get; set; }

        public object Tag { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler Click;

        internal event EventHandler Changed;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This stub ignores appearanceHovered, appearancePressed, appearanceDisabled and
        /// toolTipAnchor, and keeps only the image and location of imageOptions; the DevExpress
        /// button keeps these as its hovered, pressed and disabled appearances and its tooltip
        /// anchor.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions?.Location ?? ImageLocation.Default, imageOptions?.Image, shortcut, appearance, toolTip, tag, superTip, true)
        {
            if (appearance != null) Appearance = appearance;
        }

        public AppearanceObject Appearance { get; private set; } = new AppearanceObject();
    }
}
