using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    public partial class HorizontalSeparator : DevExpress.XtraEditors.XtraUserControl
    {
        public HorizontalSeparator()
            : base()
        {
            // 
            // Separator
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HorizontalSeparator";
            this.Load += new System.EventHandler(this.control_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.ResumeLayout(false);
        }

        private void control_Load(object sender, EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(2000, 2);
            this.MinimumSize = new System.Drawing.Size(0, 2);
        }

        private void control_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            g.DrawLine(System.Drawing.Pens.DarkGray, new System.Drawing.Point(0, 0), new System.Drawing.Point(Width, 0));
            g.DrawLine(System.Drawing.Pens.White, new System.Drawing.Point(0, 1), new System.Drawing.Point(Width, 1));
        }
    }
}
