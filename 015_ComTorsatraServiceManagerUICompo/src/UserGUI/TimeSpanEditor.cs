/*
 * Lays out four labelled integer spin editors side by side in 70-pixel columns and converts
 * between their values and a TimeSpan. CreateSpinEdit puts each caption above its editor, adds
 * both to the control and sets the editor's whole-number range. The TimeSpan property then reads
 * or writes all four editors together.
 */
using System;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Popup editor of a TimeSpan: days, hours, minutes and seconds, each in its own spin editor.
    /// </summary>
    public class TimeSpanEditor : XtraUserControl
    {
        private readonly SpinEdit daysEdit;
        private readonly SpinEdit hoursEdit;
        private readonly SpinEdit minutesEdit;
        private readonly SpinEdit secondsEdit;

        public TimeSpanEditor()
        {
            // Days may go up to 9999. The other limits are the largest Hours, Minutes and Seconds
            // components a TimeSpan has (23, 59, 59).
            daysEdit = CreateSpinEdit("Days", 0, 0, 9999);
            hoursEdit = CreateSpinEdit("Hours", 1, 0, 23);
            minutesEdit = CreateSpinEdit("Minutes", 2, 0, 59);
            secondsEdit = CreateSpinEdit("Seconds", 3, 0, 59);
            // The width is four 70-pixel columns. The height of 44 fits a 16-pixel label at y 2
            // and a 20-pixel editor at y 20.
            Size = new System.Drawing.Size(4 * 70, 44);
        }

        private SpinEdit CreateSpinEdit(string caption, int column, decimal minValue, decimal maxValue)
        {
            var label = new LabelControl { Text = caption, Location = new System.Drawing.Point(column * 70, 2), Size = new System.Drawing.Size(66, 16) };
            var spinEdit = new SpinEdit { Location = new System.Drawing.Point(column * 70, 20), Size = new System.Drawing.Size(66, 20) };
            spinEdit.Properties.IsFloatValue = false;
            spinEdit.Properties.MinValue = minValue;
            spinEdit.Properties.MaxValue = maxValue;
            Controls.Add(label);
            Controls.Add(spinEdit);
            return spinEdit;
        }

        public TimeSpan TimeSpan
        {
            // Fractions of a second are lost: setting 1.02:03:04.5 and reading it back gives
            // 1.02:03:04.
            get => new TimeSpan((int)daysEdit.Value, (int)hoursEdit.Value, (int)minutesEdit.Value, (int)secondsEdit.Value);
            set
            {
                daysEdit.Value = value.Days;
                hoursEdit.Value = value.Hours;
                minutesEdit.Value = value.Minutes;
                secondsEdit.Value = value.Seconds;
            }
        }
    }
}
