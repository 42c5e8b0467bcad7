// Stand-in for the DevExpress type DevExpress.XtraEditors.SparklineEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Draws <see cref="Data"/> as a line across the control.</summary>
    public class SparklineEdit : BaseEdit
    {
        public SparklineEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSparklineEdit();
        }

        /// <summary>
        /// This stub only holds the value and paints no border for any setting, while DevExpress
        /// draws the chosen border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public double[] Data
        {
            get { return EditValue as double[]; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            Invalidate();
            base.OnEditValueChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var data = Data;
            if (data == null || data.Length < 2) return;
            double min = data.Min(), max = data.Max(), range = max - min == 0 ? 1 : max - min;
            var points = data.Select((v, i) => new PointF(i * (Width - 1f) / (data.Length - 1), (float)((max - v) / range * (Height - 1)))).ToArray();
            e.Graphics.DrawLines(SystemPens.Highlight, points);
        }
    }
}
