/*
 * A PictureBox that shows a stretched copy of an image and overlays a red selection frame. The
 * user can move the frame, resize it by an edge, or resize it with the wheel, and the frame always
 * keeps width/height at aspectRatio and stays inside the control. Hovering runs CheckCursor, which
 * sets the can*Resize flags. A later left-button press and drag then either resizes from the
 * flagged edge or moves the frame. When the left button is released, after each wheel step and
 * after AspectRatio is set, FireAreaChnged scales the frame back to the stored image's size and
 * raises OnSelectedAreaChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.PictureEditor
{
    /// <summary>
    /// Summary description for ImageSelectorCtrl.
    /// </summary>
    public class ImageSelectorCtrl : PictureBox
    {
        public delegate void SelectedAreaChangedDelegate(Rectangle rect);
        public event SelectedAreaChangedDelegate OnSelectedAreaChanged;

        private enum ResizeDirection
        {
            BottomRight, TopLeft
        }
        /// <summary>
        /// BORDER_SIZE is the thickness of the grab strips around each frame edge, MINIMAL_DX is
        /// the smallest width requested by a resize, and one wheel notch changes the width by
        /// WHEEL_RESIZE_RANGE.
        /// </summary>
        private const int BORDER_SIZE = 3;
        private const int BORDER_SHIFT = 1;
        private const int MINIMAL_DX = 40;
        private const int WHEEL_RESIZE_RANGE = 20;
        // border parents
        private bool canRightResize = false;
        private bool canLeftResize = false;
        private bool canBottomResize = false;
        private bool canTopResize = false;
        // position on mouse button down
        private Point clickPoint = new Point(0, 0);
        // selected frame
        private Rectangle frameRect = new Rectangle(0, 0, MINIMAL_DX, MINIMAL_DX);
        // aspect ratio defined as < width / height >
        private float aspectRatio = 1.0f;
        /// <summary>
        /// This is true between a left-button down and a left-button up. MouseMove only drags while
        /// it is true, so a drag that starts in another control does nothing here.
        /// </summary>
        private bool mouseActionStarted = false;
        // Stored image
        private Image storedImage = null;
        private IContainer components;

        public ImageSelectorCtrl()
        {
            InitializeComponent();
            Focus();
            SetStyle(ControlStyles.UserMouse, true); // for draw cursor
        }

        #region Event Handlers

        private void ImageSelectorCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
            if (e.Button != MouseButtons.Left) return;
            // we can resize or move
            mouseActionStarted = true;
            // When the hover left an edge flag set, the press only starts a resize, and the frame
            // neither moves nor re-evaluates the cursor.
            if (canRightResize || canBottomResize || canLeftResize || canTopResize) return;
            // clickPoint keeps the grab offset so the frame does not jump under the pointer. A
            // click outside the frame centres the frame on the pointer instead. For example, a
            // 40x40 frame and a click at (100,100) outside it give clickPoint (20,20), which moves
            // the frame to (80,80), subject to MoveFrame's clamping.
            if (frameRect.Contains(e.X, e.Y)) // store relative position
            {
                clickPoint.X = e.X - frameRect.Left;
                clickPoint.Y = e.Y - frameRect.Top;
            }
            else //set to the middle
            {
                clickPoint.X = frameRect.Width / 2;
                clickPoint.Y = frameRect.Height / 2;
            }
            MoveFrameRelative(new Point(e.X, e.Y));
            CheckCursor(new Point(e.X, e.Y));
        }

        private void ImageSelectorCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseActionStarted = false;
                FireAreaChnged();
            }
        }

        private void ImageSelectorCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && mouseActionStarted)
            { // if mouse button is down
                // Each branch sizes the frame so the dragged edge follows the pointer. For the
                // right edge, Width + e.X - Right equals e.X - Left. Resizing by the left or top
                // edge keeps the opposite corner fixed.
                if (canRightResize)
                    ResizeFrameHorz(frameRect.Width + e.X - frameRect.Right, ResizeDirection.BottomRight);
                else if (canBottomResize)
                    ResizeFrameVert(frameRect.Height + e.Y - frameRect.Bottom, ResizeDirection.BottomRight);
                else if (canLeftResize)
                    ResizeFrameHorz(frameRect.Width + frameRect.Left - e.X, ResizeDirection.TopLeft);
                else if (canTopResize)
                    ResizeFrameVert(frameRect.Height + frameRect.Top - e.Y, ResizeDirection.TopLeft);
                else
                    MoveFrameRelative(new Point(e.X, e.Y));
            }
            else // if mouse button is up
                CheckCursor(new Point(e.X, e.Y));
        }

        private void ImageSelectorCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Growing is refused as soon as the frame touches any edge of the control, which keeps
            // a wheel zoom symmetric. Shrinking is always allowed.
            if (e.Delta > 0)
            {
                if ((frameRect.Top == 0) || (frameRect.Left == 0) || (frameRect.Bottom == Height - 1) || (frameRect.Right == Width - 1))
                    return;
            }
            // calculate average delta
            int averageDelta = e.Delta / 120 * WHEEL_RESIZE_RANGE / 2;
            if (averageDelta > 0)
            {
                // Both edges are moved by averageDelta. The first call skips the repaint, and the
                // second one starts from the width the first call already changed, so a +10 step
                // widens the frame by 20 in total, 10 on each side.
                ResizeFrameHorz(frameRect.Width + averageDelta, ResizeDirection.TopLeft, false);
                ResizeFrameHorz(frameRect.Width + averageDelta, ResizeDirection.BottomRight);
            }
            else
            {
                ResizeFrameHorz(frameRect.Width + averageDelta, ResizeDirection.BottomRight, false);
                ResizeFrameHorz(frameRect.Width + averageDelta, ResizeDirection.TopLeft);
            }
            FireAreaChnged();
        }
        #endregion
        #region Frame actions
        /// <summary>
        /// Change Width and Height of selected area with saving aspect ratio
        /// </summary>
        private void ResizeFrameHorz(int newWidth, ResizeDirection direction)
        {
            ResizeFrameHorz(newWidth, direction, true);
        }
        /// <summary>
        /// Sets the width first, then derives the height as width/aspectRatio, and then clamps
        /// against the control, recomputing the width from the clamped height. MINIMAL_DX is
        /// applied before the clamps, so a clamp can still yield a smaller width. TopLeft keeps
        /// Right and Bottom fixed by shifting Location by the size change. For example, with ratio
        /// 2, a frame at (50,30) sized 80x40 and newWidth 120 becomes 120x60 at (10,10).
        /// BottomRight keeps Location and limits Right and Bottom to Width-1 and Height-1.
        /// </summary>
        private void ResizeFrameHorz(int newWidth, ResizeDirection direction, bool invalidate)
        {
            if (newWidth < MINIMAL_DX) newWidth = MINIMAL_DX;
            int newHeight = 0;
            if (direction == ResizeDirection.TopLeft)
            {
                if (frameRect.Right - newWidth < 0) newWidth = frameRect.Right;
                newHeight = (int)(newWidth / aspectRatio);
                if (newHeight > frameRect.Bottom)
                {
                    newHeight = frameRect.Bottom;
                    newWidth = (int)(newHeight * aspectRatio);
                }
                frameRect.Location += new Size(frameRect.Width - newWidth, frameRect.Height - newHeight);
            }
            else
                if (direction == ResizeDirection.BottomRight)
                {
                    if (frameRect.Left + newWidth + 1 > Width) newWidth = Width - frameRect.Left - 1;
                    newHeight = (int)(newWidth / aspectRatio);
                    if (newHeight + frameRect.Top + 1 > Height)
                    {
                        newHeight = Height - frameRect.Top - 1;
                        newWidth = (int)(newHeight * aspectRatio);
                    }
                }
            frameRect.Width = newWidth;
            frameRect.Height = newHeight;
            // The wheel handler passes false on its first call so that two chained resizes cause
            // only one repaint.
            if (invalidate) Invalidate();
        }
        private void ResizeFrameVert(int newHeight, ResizeDirection direction)
        {
            // Converts the height to a width and reuses the horizontal path, so the final height
            // is recomputed from that width and both values are truncated.
            ResizeFrameHorz((int)(newHeight * aspectRatio), direction);
        }

        /// <summary>
        /// Builds 3-pixel strips starting one pixel outside each edge and tests them in the order
        /// top, bottom, left, right. At a corner the vertical resize wins. Inside the frame the
        /// cursor shows a move, and elsewhere the default cursor.
        /// </summary>
        private void CheckCursor(Point point)
        {
            Rectangle topRect = new Rectangle(frameRect.X, frameRect.Y - 1, frameRect.Width, BORDER_SIZE);
            Rectangle bottomRect = new Rectangle(frameRect.X, frameRect.Bottom - 1, frameRect.Width, BORDER_SIZE);
            Rectangle leftRect = new Rectangle(frameRect.X - 1, frameRect.Y, BORDER_SIZE, frameRect.Height);
            Rectangle rightRect = new Rectangle(frameRect.Right - 1, frameRect.Y, BORDER_SIZE, frameRect.Height);
            // All flags are cleared first so that a flag from an earlier hover cannot outlive the
            // pointer leaving the edge.
            canLeftResize = canRightResize = canBottomResize = canTopResize = false;
            if (topRect.Contains(point))
            {
                canTopResize = true;
                Cursor = Cursors.SizeNS;
            }
            else
                if (bottomRect.Contains(point))
                {
                    canBottomResize = true;
                    Cursor = Cursors.SizeNS;
                }
                else
                    if (leftRect.Contains(point))
                    {
                        canLeftResize = true;
                        Cursor = Cursors.SizeWE;
                    }
                    else
                        if (rightRect.Contains(point))
                        {
                            canRightResize = true;
                            Cursor = Cursors.SizeWE;
                        }
                        else
                            if (frameRect.Contains(point.X, point.Y))
                                Cursor = Cursors.SizeAll;
                            else
                                Cursor = Cursors.Default;
        }
        private void MoveFrameRelative(Point point)
        {
            Point newLocation = new Point(point.X - clickPoint.X, point.Y - clickPoint.Y);
            MoveFrame(newLocation);
        }
        /// <summary>
        /// Keeps the frame within 0..Width-1 and 0..Height-1. The one-pixel margin is needed
        /// because DrawRectangle draws the right and bottom lines at Right and Bottom, which must
        /// stay within the control.
        /// </summary>
        private void MoveFrame(Point topLeftPoint)
        {
            if (topLeftPoint.X < 0) topLeftPoint.X = 0;
            if (topLeftPoint.X + frameRect.Width + 1 > Width) topLeftPoint.X = Width - frameRect.Width - 1;
            if (topLeftPoint.Y < 0) topLeftPoint.Y = 0;
            if (topLeftPoint.Y + frameRect.Height + 1 > Height) topLeftPoint.Y = Height - frameRect.Height - 1;
            frameRect.Location = topLeftPoint;
            Invalidate();
        }
        #endregion
        /// <summary>
        /// Nothing is raised without a subscriber or without both the stored and the displayed
        /// image. For example, a 1600x1200 original shown at 400x300 gives factors of 4, so a frame
        /// of (10,20,100,75) is reported as (40,80,400,300). The scaled values are truncated.
        /// </summary>
        private void FireAreaChnged()
        {
            if (OnSelectedAreaChanged != null)
                if ((storedImage != null) && (base.Image != null))
                {
                    float deltaHeight = ((float)storedImage.Height / (float)base.Image.Height);
                    float deltaWidth = ((float)storedImage.Width / (float)base.Image.Width);
                    Rectangle rectCoord = new Rectangle((int)(frameRect.X * deltaWidth), (int)(frameRect.Y * deltaHeight), (int)(frameRect.Width * deltaWidth), (int)(frameRect.Height * deltaHeight));
                    OnSelectedAreaChanged(rectCoord);
                }
        }

        private void ImageSelectorCtrl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.Red), frameRect);
        }
        private int HeightByWidth(int width)
        {
            return (int)(width / aspectRatio);
        }
        private int WidthByHeight(int height)
        {
            return (int)(height * aspectRatio);
        }

        #region Properties

        /// <summary>
        /// Replaces the frame with the largest rectangle of the new ratio that starts at the origin
        /// and fits in Width-1 x Height-1. For example, with a 401x301 control, ratio 1 gives
        /// 300x300 and ratio 2 gives 400x200, because a height-bound width of 600 is more than 400.
        /// The setter then repaints and raises the area event.
        /// </summary>
        public float AspectRatio
        {
            get { return aspectRatio; }
            set
            {
                aspectRatio = value;
                int frameHeight = Height - 1;
                int frameWidth = Width - 1;
                Size newRectSize;
                if (frameWidth > frameHeight)
                {
                    int newWidth = WidthByHeight(frameHeight);
                    if (newWidth <= frameWidth)
                        newRectSize = new Size(newWidth, frameHeight);
                    else
                        newRectSize = new Size(frameWidth, HeightByWidth(frameWidth));
                }
                else
                {
                    int newHeight = HeightByWidth(frameWidth);
                    if (newHeight <= frameHeight)
                        newRectSize = new Size(frameWidth, newHeight);
                    else
                        newRectSize = new Size(WidthByHeight(frameHeight), frameHeight);
                }
                frameRect = new Rectangle(new Point(0, 0), newRectSize);
                Invalidate();
                FireAreaChnged();
            }
        }
        /// <summary>
        /// Hides PictureBox.Image. The getter returns the original image, and base.Image holds only
        /// the stretched display copy.
        /// </summary>
        public new Image Image
        {
            get { return storedImage; }
            set
            {
                storedImage = value;
                if (storedImage == null)
                {
                    base.Image = null;
                    return;
                }
                // The display copy is rendered at the control's size at the time of assignment, so
                // the control has to be sized first.
                Bitmap bmp = new Bitmap(Width, Height);
                Graphics gr = Graphics.FromImage(bmp);
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Code for counting area witch gonna be shown
                gr.DrawImage(storedImage, new Rectangle(0, 0, Width, Height));
                gr.Dispose();
                // end
                base.Image = bmp;
                // Re-assigning the current ratio resets the frame for the new image and reports
                // the initial selection.
                AspectRatio = AspectRatio;
            }
        }
        #endregion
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ImageSelectorCtrl
            // 
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ImageSelectorCtrl_MouseWheel);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageSelectorCtrl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageSelectorCtrl_MouseDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageSelectorCtrl_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageSelectorCtrl_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
