/*
 * A date-time range that also carries an accounting coarsening configuration, plus the control and
 * converter that edit it in the layout editor. CoarsenedDateTimeRange keeps the config through
 * serialization under the key "Config" and through copies made with CopyTo and Create. The
 * converter wraps a standard DateTimeRangeGUIConverter, keeps the config beside it, and places the
 * range's popup inside CoarsenedDateTimeRangeControl. Each edit of the range checks again whether
 * the chosen start reaches back before the coarsening date and shows or hides the control's
 * explanatory label.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {

    [Serializable]
    internal class CoarsenedDateTimeRange : BLDateTimeRange {
        public CoarsenedDateTimeRange() { }

        public CoarsenedDateTimeRange(BLDateTimeRange range) : base(range) { }

        public CoarsenedDateTimeRange(BLDateTimeRange range, AccCoarseningConfig config) : base(range) {
            Config = config;
        }

        protected CoarsenedDateTimeRange(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) {
            // Reads the key written by GetObjectData; the two names must match, or GetValue throws
            // during deserialization.
            Config = (AccCoarseningConfig)serializationInfo.GetValue("Config", typeof(AccCoarseningConfig));
        }

        public override void GetObjectData(SerializationInfo serializationInfo, StreamingContext context) {
            base.GetObjectData(serializationInfo, context);
            serializationInfo.AddValue("Config", Config);
        }

        public AccCoarseningConfig Config { get; set; }
        
        protected override void CopyTo(BLDateTimeRange range) {
            // The cast assumes the target is a CoarsenedDateTimeRange; Create returns one, so
            // copies keep the config.
            base.CopyTo(range);
            ((CoarsenedDateTimeRange)range).Config = Config;
        }

        protected override BLDateTimeRange Create() {
            return new CoarsenedDateTimeRange();
        }
    }

    internal class CoarsenedDateTimeRangeControl : UserControl, UIComponents.BaseUIC.LayoutEditorsControl.ILayoutIntegratedControl {

        private IContainer components = null;
        private LabelControl labelControl;
        
        public CoarsenedDateTimeRangeControl(DateTimeRangePopupControl rangePopupControl) {
            InitializeComponent();

            rangePopupControl.Dock = DockStyle.Fill;
            Controls.Add(rangePopupControl);
        }

        public VertAlignment ItemCaptionVertAlignment {
            get { return VertAlignment.Center; }
        }

        public void SetTextVisible( bool visible ) {
            labelControl.Visible = visible;
        }

        public void SetCoarseningConfig(AccCoarseningConfig config) {
            int period = config.GranularityPeriod;
            string granularityPeriodName = GetGranularityUnitName(config.GranularityPeriodUnit);

            // A period above one gets its count, so 3 with Hour gives "3 hours"; a period of one
            // or less shows only the unit name.
            string granularityString = (period > 1) ? $"{period} { granularityPeriodName }" : granularityPeriodName;

            labelControl.Text = $"Data prior to {config.CoarseningDate:dd.MM.yyyy} grouped by {granularityString}";
        }

        /// <summary>
        /// Hour maps to the plural "hours"; every other unit falls back to its enum name in lower
        /// case.
        /// </summary>
        private static string GetGranularityUnitName( DatePeriod period ) {
            switch (period) {
                case DatePeriod.Hour:
                    return "hours";
                default:
                    return period.ToString().ToLower();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelControl = new LabelControl();
            this.SuspendLayout();
            this.labelControl.Appearance.Font = new Font("Tahoma", 6.75F);
            this.labelControl.Appearance.Options.UseFont = true;
            this.labelControl.Location = new Point(3, 23);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new Size(54, 11);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "labelControl1";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelControl);
            this.MaximumSize = new Size(0, 35);
            this.MinimumSize = new Size(0, 35);
            this.Name = "CoarsenedDateTimeRangeControl";
            this.Size = new Size(0, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    internal class CoarsenedDateTimeRangeGuiConverter : BaseGUIConverter<CoarsenedDateTimeRange, CoarsenedDateTimeRangeControl> {

        private readonly DateTimeRangeGUIConverter range;
        private AccCoarseningConfig config;

        public CoarsenedDateTimeRangeGuiConverter(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null) {

            range = DateTimeRangeGUIConverter.DateTimeRangeGuiConverterFactory.Create(mask, options, rollingPeriodTypes);
            range.Control.EditValueChanged += OnRangeChanged;
            control = new CoarsenedDateTimeRangeControl(range.Control);
        }


        public override CoarsenedDateTimeRange Value {
            get {
                // Builds a fresh object from the wrapped range and the stored config on every
                // read, so changes to a returned value do not reach the control.
                return new CoarsenedDateTimeRange(range.Value) {Config = config};
            }
            set {
                // Config is stored before range.Value is assigned, so if that assignment raises
                // EditValueChanged, OnRangeChanged already reads the new config.
                config = value.Config;
                control.SetCoarseningConfig(config);
                range.Value = value;
            }
        }

        public override void SetTooltip(string tooltip) {
            range.SetTooltip(tooltip);
        }

        private void OnRangeChanged() {
            base.OnEditValueChanged();

            // The label shows only when GranularityPeriod is above zero and the range has no start
            // or starts before CoarseningDate; a start one day before that date with period 2
            // shows it, while period 0 hides it. config is assigned only by the Value setter, so
            // Value must be set before the first edit.
            control.SetTextVisible((!range.Value.From.HasValue || range.Value.From < config.CoarseningDate) && config.GranularityPeriod > 0);
        }
    }
}
