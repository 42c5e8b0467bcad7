/*
 * Shows two read-only previews, medium and small, inside a group box, each with a label giving its
 * pixel size. Each property setter passes through SetImage. SetImage sizes the PictureEdit to the
 * image, sets the label text and shows both. For null it puts a placeholder in the PictureEdit and
 * hides the edit and its label. The getters read back whatever the PictureEdit holds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.PictureEditor
{
    /// <summary>
    /// Summary description for PreviewCtrl.
    /// </summary>
    public class PreviewCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This 1x1 bitmap is shared by every instance and is assigned in place of a null image.
        /// </summary>
        static readonly Bitmap emptyImage = new Bitmap(1, 1);
        private IContainer components=null;
        private DevExpress.XtraEditors.GroupControl previewArea;
        private PictureEdit smallImageCtrl;
        private PictureEdit mediumImageCtrl;
        private DevExpress.XtraEditors.LabelControl mediumImageLabel;
        private DevExpress.XtraEditors.LabelControl smallImageLabel;

        public PreviewCtrl()
        {
            InitializeComponent();
            smallImageCtrl.Visible = (false);
            mediumImageCtrl.Visible = (false);
        }

        [Browsable(false)]
        public Image SmallImage
        {
            get { return smallImageCtrl.Image; }
            set { SetImage(smallImageCtrl, smallImageLabel, value); }
        }

        [Browsable(false)]
        public Image MediumImage
        {
            get { return mediumImageCtrl.Image; }
            set { SetImage(mediumImageCtrl, mediumImageLabel, value); }
        }

        /// <summary>
        /// Sizes the edit to the image plus 4 pixels for the 3D border. For example, a 120x160
        /// image gives a 124x164 edit and the label text "120x160". The label and the edit are
        /// hidden together when the image is null.
        /// </summary>
        private static void SetImage(PictureEdit pictureEdit, Control control, Image image)
        {
            if (image != null)
            {
                pictureEdit.Height = image.Height + 4; //because pictureEdit Borderstile is 3D
                pictureEdit.Width = image.Width + 4;
                pictureEdit.Image = image;
                control.Text = image.Width.ToString() + "x" + image.Height.ToString();
            }
            else
                pictureEdit.Image = emptyImage;
            pictureEdit.Visible = (image != null);
            control.Visible = (image != null);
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
            this.previewArea = new DevExpress.XtraEditors.GroupControl();
            this.smallImageCtrl = new DevExpress.XtraEditors.PictureEdit();
            this.smallImageLabel = new DevExpress.XtraEditors.LabelControl();
            this.mediumImageLabel = new DevExpress.XtraEditors.LabelControl();
            this.mediumImageCtrl = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.previewArea)).BeginInit();
            this.previewArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCtrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediumImageCtrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // previewArea
            // 
            this.previewArea.Controls.Add(this.smallImageCtrl);
            this.previewArea.Controls.Add(this.smallImageLabel);
            this.previewArea.Controls.Add(this.mediumImageLabel);
            this.previewArea.Controls.Add(this.mediumImageCtrl);
            this.previewArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewArea.Location = new System.Drawing.Point(0, 0);
            this.previewArea.Name = "previewArea";
            this.previewArea.Size = new System.Drawing.Size(280, 504);
            this.previewArea.TabIndex = 0;
            this.previewArea.Text = "Preview Area";
            // 
            // smallImageCtrl
            // 
            this.smallImageCtrl.Location = new System.Drawing.Point(16, 331);
            this.smallImageCtrl.Name = "smallImageCtrl";
            this.smallImageCtrl.Properties.AllowFocused = false;
            this.smallImageCtrl.Properties.ReadOnly = true;
            this.smallImageCtrl.Properties.ShowMenu = false;
            this.smallImageCtrl.Size = new System.Drawing.Size(75, 100);
            this.smallImageCtrl.TabIndex = 3;
            this.smallImageCtrl.Visible = false;
            // 
            // smallImageLabel
            // 
            this.smallImageLabel.Location = new System.Drawing.Point(16, 311);
            this.smallImageLabel.Name = "smallImageLabel";
            this.smallImageLabel.Size = new System.Drawing.Size(36, 13);
            this.smallImageLabel.TabIndex = 2;
            this.smallImageLabel.Text = "x";
            this.smallImageLabel.Visible = false;
            // 
            // mediumImageLabel
            // 
            this.mediumImageLabel.Location = new System.Drawing.Point(16, 40);
            this.mediumImageLabel.Name = "mediumImageLabel";
            this.mediumImageLabel.Size = new System.Drawing.Size(42, 13);
            this.mediumImageLabel.TabIndex = 1;
            this.mediumImageLabel.Text = "x";
            this.mediumImageLabel.Visible = false;
            // 
            // mediumImageCtrl
            // 
            this.mediumImageCtrl.Location = new System.Drawing.Point(16, 59);
            this.mediumImageCtrl.Name = "mediumImageCtrl";
            this.mediumImageCtrl.Properties.NullText = "ggg";
            this.mediumImageCtrl.Properties.AllowFocused = false;
            this.mediumImageCtrl.Properties.ReadOnly = true;
            this.mediumImageCtrl.Properties.ShowMenu = false;
            this.mediumImageCtrl.Size = new System.Drawing.Size(180, 240);
            this.mediumImageCtrl.TabIndex = 0;
            this.mediumImageCtrl.Visible = false;
            // 
            // PreviewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewArea);
            this.Name = "PreviewCtrl";
            this.Size = new System.Drawing.Size(280, 504);
            ((System.ComponentModel.ISupportInitialize)(this.previewArea)).EndInit();
            this.previewArea.ResumeLayout(false);
            this.previewArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCtrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediumImageCtrl.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
