/*
 * Keeps a track bar and a text editor showing one numeric value, with a caption label above them.
 * The shared updating flag stops the two change handlers from feeding each other. ShowOnTrackBar
 * raises it while it moves the slider, so the slider's ValueChanged does not write back into the
 * text box. Text typed in the box is parsed in the current culture and mirrored on the slider,
 * rounded and clamped. Moving the slider writes its integer into the box. The protected
 * constructor lets a subclass choose a horizontal layout, which docks the text box on the right
 * instead of at the bottom.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// A numeric setting edited with a vertical slider and a text box under it, both showing the
    /// same Value; the caption is above them.
    /// </summary>
    public class VerticalSettingsControl : XtraUserControl
    {
        protected readonly LabelControl captionLabel;
        protected readonly TrackBar trackBar;
        protected readonly TextEdit valueEdit;
        private bool updating;

        public VerticalSettingsControl() : this(Orientation.Vertical)
        {
        }

        protected VerticalSettingsControl(Orientation orientation)
        {
            captionLabel = new LabelControl { Dock = DockStyle.Top };
            trackBar = new TrackBar { Orientation = orientation, Dock = DockStyle.Fill, TickStyle = TickStyle.Both };
            valueEdit = new TextEdit { Dock = orientation == Orientation.Vertical ? DockStyle.Bottom : DockStyle.Right, Width = 60 };
            // WinForms docks the last-added control first. So the caption takes the top, the text
            // box takes the bottom or the right, and the track bar fills what is left.
            Controls.Add(trackBar);
            Controls.Add(valueEdit);
            Controls.Add(captionLabel);
            trackBar.ValueChanged += OnTrackBarValueChanged;
            valueEdit.EditValueChanged += OnValueEditValueChanged;
            Size = orientation == Orientation.Vertical ? new System.Drawing.Size(80, 200) : new System.Drawing.Size(300, 52);
        }

        public string Caption
        {
            get => captionLabel.Text;
            set => captionLabel.Text = value;
        }

        public int Min
        {
            get => trackBar.Minimum;
            set => trackBar.Minimum = value;
        }

        public int Max
        {
            get => trackBar.Maximum;
            set => trackBar.Maximum = value;
        }

        public int TickFrequency
        {
            get => trackBar.TickFrequency;
            set => trackBar.TickFrequency = value;
        }

        public ValidityData ValueMask
        {
            // Write-only. The mask goes to the text box alone; the slider's range comes only from
            // Min and Max.
            set => valueEdit.SetTextEditMask(value);
        }

        /// <summary>
        /// The value typed in the text box; the slider shows it rounded and within Min..Max.
        /// </summary>
        public double Value
        {
            get => Convert.ToDouble(valueEdit.EditValue ?? 0, CultureInfo.CurrentCulture);
            set
            {
                valueEdit.EditValue = value;
                ShowOnTrackBar(value);
            }
        }

        private void ShowOnTrackBar(double value)
        {
            // The finally clears the flag even if setting the slider throws, so the handlers are
            // not left muted.
            updating = true;
            try
            {
                // With Min 0 and Max 100, 42.6 rounds to 43, 250 clamps to 100 and -3 clamps to 0.
                // Math.Round rounds halves to even, so 2.5 gives 2.
                trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, (int)Math.Round(value)));
            }
            finally
            {
                updating = false;
            }
        }

        private void OnTrackBarValueChanged(object sender, EventArgs e)
        {
            // Skips changes made by ShowOnTrackBar, so only the user's slider moves reach the text
            // box.
            if (updating) return;
            // This raises OnValueEditValueChanged, which parses the value back and sets the slider
            // to the value it already has, so the slider does not fire ValueChanged again.
            valueEdit.EditValue = (double)trackBar.Value;
        }

        private void OnValueEditValueChanged(object sender, EventArgs e)
        {
            if (updating) return;
            // Text that does not parse, such as an empty box or a half-typed number, leaves the
            // slider where it was.
            if (double.TryParse(Convert.ToString(valueEdit.EditValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out double value))
                ShowOnTrackBar(value);
        }
    }
}
