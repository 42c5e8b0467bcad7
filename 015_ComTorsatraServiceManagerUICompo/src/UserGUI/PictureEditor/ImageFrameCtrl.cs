/*
 * Fits a bitmap into an embedded ImageSelectorCtrl so that its proportions are kept, centres it
 * inside a two-pixel border, and relays the selector's area changes to its own subscribers. Edit
 * sizes and positions the selector from the bitmap's proportions, then hands it the image, shows
 * it and focuses it. AspectRatio and Image pass straight through to the selector. Setting either
 * one on the selector resets its frame.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.PictureEditor
{
    /// <summary>
    /// Summary description for ImageFrameCtrl.
    /// </summary>
    public class ImageFrameCtrl : BaseEdit
    {
        private const int BORDER_SIZE = 2;
        private const int BORDER_SHIFT = 1;
        public delegate void SelectedAreaChangedDelegate(Rectangle rect);
        public event SelectedAreaChangedDelegate OnSelectedAreaChanged;
        private IContainer components = null;
        private ImageSelectorCtrl imageSelector;

        public ImageFrameCtrl()
        {
            InitializeComponent();
        }
        public void Edit(Bitmap bmp)
        {
            // The usable area is the control size minus BORDER_SIZE. The default one-pixel shift
            // applies on the axis the bitmap fills, and the other axis is centred.
            int height = Height - BORDER_SIZE;
            int width = Width - BORDER_SIZE;
            int shiftX = BORDER_SHIFT;
            int shiftY = BORDER_SHIFT;
            // A bitmap proportionally wider than the control fills the width; otherwise it fills the height.
            if ((long)bmp.Width * height > (long)bmp.Height * width)
            {
                imageSelector.Width = width;
                // For example, a 202x152 control gives a usable area of 200x150. An 800x400 bitmap
                // takes this branch because 800*150 > 400*200, so the selector becomes 200x100
                // with shiftY (150-100)/2 = 25.
                imageSelector.Height = bmp.Height * width / bmp.Width;
                shiftY = (height - imageSelector.Height) / 2;
            }
            else
            {
                imageSelector.Width = bmp.Width * height / bmp.Height;
                imageSelector.Height = height;
                shiftX = (width - imageSelector.Width) / 2;
            }
            // The selector is resized before its Image is set because its Image setter renders the
            // bitmap at the selector's current Width and Height.
            imageSelector.Image = bmp;
            imageSelector.Location = new Point(shiftX, shiftY);
            imageSelector.Visible = true;
            imageSelector.Focus();
        }

        #region properties
        [Browsable(false)]
        public float AspectRatio
        {
            get { return imageSelector.AspectRatio; }
            set { imageSelector.AspectRatio = value; }
        }

        #endregion

        /// <summary>
        /// Re-raises the selector's event unchanged. The rectangle is already in the original
        /// bitmap's coordinates.
        /// </summary>
        private void imageSelector_OnSelectedAreaChanged(Rectangle rect)
        {
            if (OnSelectedAreaChanged != null)
                OnSelectedAreaChanged(rect);
        }
        [Browsable(false)]
        public Image Image
        {
            get { return imageSelector.Image; }
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.imageSelector = new ImageSelectorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelector)).BeginInit();
            this.SuspendLayout();
            // 
            // Properties
            // 
            this.Properties.AutoHeight = false;
            // 
            // imageSelector
            // 
            this.imageSelector.AspectRatio = 1F;
            this.imageSelector.Location = new System.Drawing.Point(0, 0);
            this.imageSelector.Name = "imageSelector";
            this.imageSelector.Size = new System.Drawing.Size(100, 50);
            this.imageSelector.TabIndex = 0;
            this.imageSelector.TabStop = false;
            this.imageSelector.Visible = false;
            this.imageSelector.OnSelectedAreaChanged += new Com.Torsatra.ServiceManager.UIComponents.UserGUI.PictureEditor.ImageSelectorCtrl.SelectedAreaChangedDelegate(this.imageSelector_OnSelectedAreaChanged);
            // 
            // ImageFrameCtrl
            // 
            this.Controls.Add(this.imageSelector);
            ((System.ComponentModel.ISupportInitialize)(this.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelector)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
