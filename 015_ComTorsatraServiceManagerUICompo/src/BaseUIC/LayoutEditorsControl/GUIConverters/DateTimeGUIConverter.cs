/*
 * Binds a nullable DateTime to a DateTimePopupControl through a DateTimeSaveViewModel, which holds
 * the edited value. The constructor decodes the option flags: read-only and from-value-required go
 * into the view model, and the card-view flag is kept. In card view, Value converts between UTC
 * and local time through TimeZoneManager on the way in and out. Null and min/max dates map to an
 * empty editor, and an empty editor reads back as null.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    #region DateTimeGUIConverter

    public sealed class DateTimeGUIConverter : BaseGUIConverter<DateTime?, DateTimePopupControl>
    {

        #region Public Methods and Operators

        public DateTimeGUIConverter(string mask, DateTimeGuiConverterOptions options)
        {
            // Options is a flags value; each bit is tested on its own, so any combination can be
            // passed.
            isCardView = (options & DateTimeGuiConverterOptions.IsCardView) != 0;
            var fromValueRequired = (options & DateTimeGuiConverterOptions.FromValueRequired) != 0;
            dateTimeSaveViewModel = new DateTimeSaveViewModel(TimeZoneManager.Instance);
            control = new DateTimePopupControl();
            // Edit changes are routed to the base converter's OnEditValueChanged handler.
            control.EditValueChanged += OnEditValueChanged;
            if ((options & DateTimeGuiConverterOptions.IsReadOnly) != 0)
            {
                dateTimeSaveViewModel.IsReadOnly = true;
            }
            control.SetDataContext(dateTimeSaveViewModel);
            dateTimeSaveViewModel.DateTimeViewModel.SetRequired(fromValueRequired);

            // The mask is applied to the view model last, after the data context and the required
            // flag.
            dateTimeSaveViewModel.SetMask(mask);
        }

        #endregion

        #region Fields

        private readonly bool isCardView;
        private readonly DateTimeSaveViewModel dateTimeSaveViewModel;

        #endregion

        #region DateTimeSaveViewModel

        public override DateTime? Value
        {
            get
            {
                DateTime? dateTime = dateTimeSaveViewModel.DateTime;
                // Both an empty editor and a min or max date read back as null.
                if (DateUtils.IsNullOrMinMax(dateTime))
                {
                    return null;
                }
                // Card view turns the edited local time into UTC. Otherwise new DateTime(Ticks)
                // keeps the same clock value but resets DateTimeKind to Unspecified.
                return isCardView ? TimeZoneManager.Instance.GetUtc(dateTime.Value) : new DateTime(dateTime.Value.Ticks);
            }
            set
            {
                DateTime? dateTime = value;
                if (DateUtils.IsNullOrMinMax(dateTime))
                {
                    dateTimeSaveViewModel.SetDateTime(null);
                }
                else
                {
                    // Mirrors the getter: card view shows an incoming UTC value as local time, and
                    // other views only drop its Kind.
                    dateTimeSaveViewModel.SetDateTime(isCardView ? TimeZoneManager.Instance.GetLocal(dateTime.Value) : new DateTime(dateTime.Value.Ticks));
                }
            }
        }

        #endregion

        public override void SetTooltip(string tooltip)
        {
        }

    }
}





#endregion
