/*
 * Shows a double array as a read-only sparkline with no border or tab stop; Value reads and writes
 * the control's Data array directly, with no conversion.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    internal class SparklineGuiConverter : SimpleEditGUIConverter<double[], SparklineEdit>
    {
        public SparklineGuiConverter()
        {
            control = new SparklineEdit
            {
                TabStop = false,
                BorderStyle = BorderStyles.NoBorder
            };
            control.Properties.ReadOnly = true;
        }

        public override double[] Value
        {
            get { return control.Data; }
            set
            {
                control.Data = value;
            }
        }
    }
}
