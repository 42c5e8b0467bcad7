/*
 * Edits a TimeSpan in a popup container edit and shows it as text formatted by
 * TimeSpanFormatProvider. In editable mode the popup hosts a TimeSpanEditor. Opening the popup
 * loads the current value into the editor, and closing it, unless cancelled, takes the editor's
 * value back and formats it as the new display text. In read-only mode the control is a borderless
 * read-only text box with no buttons, no editor is created and Init is not called. The
 * oldTimeSpanFormat flag goes only to the format provider.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    #region TimeSpanGUIConverter

    sealed class TimeSpanGUIConverter : SimpleEditGUIConverter<TimeSpan, PopupContainerEdit>
    {

        #region Public Methods and Operators

        public TimeSpanGUIConverter(bool oldTimeSpanFormat, bool isReadonly = false)
        {
            if (isReadonly)
            {
                control = new PopupContainerEdit();
                RepositoryItemPopupContainerEdit properties = control.Properties;
                properties.BorderStyle = BorderStyles.NoBorder;
                properties.ReadOnly = true; 
                properties.TextEditStyle = TextEditStyles.Standard;
                // Removing the buttons leaves no way to open a popup in read-only mode.
                properties.Buttons.Clear();
            }
            else
            {
                timeSpanEditor = new TimeSpanEditor();
                control = DevExpressControlHelper.CreatePopupContainerEdit(timeSpanEditor);
                control.QueryPopUp += this.timeSpanEditor_QueryPopUp;
                control.CloseUp += this.timeSpanEditor_CloseUp;
                
                Init();
            }
            timeSpanFormatProvider = new TimeSpanFormatProvider(oldTimeSpanFormat);
        }


        #endregion

        #region Fields

        /// <summary>
        /// Null in read-only mode; only the popup handlers use it, and they are attached only when
        /// it exists.
        /// </summary>
        readonly TimeSpanEditor timeSpanEditor;

        /// <summary>
        /// The value itself. The control's EditValue holds only its formatted text.
        /// </summary>
        TimeSpan value;
        private readonly TimeSpanFormatProvider timeSpanFormatProvider;

        #endregion
        #region Event Handlers

        private void timeSpanEditor_QueryPopUp(object sender, CancelEventArgs e)
        {
            timeSpanEditor.TimeSpan = value;
        }

        private void timeSpanEditor_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Cancel keeps both the previous value and its display text.
            if (e.CloseMode == PopupCloseMode.Cancel)
            {
                return;
            }
            value = timeSpanEditor.TimeSpan;
            // Setting e.Value replaces the text the control shows after close-up.
            e.Value = FormatedValue;
        }

        /// <summary>
        /// string.Format asks the provider for a formatter, so TimeSpanFormatProvider decides how
        /// the value is written.
        /// </summary>
        private string FormatedValue => string.Format(timeSpanFormatProvider, "{0}", value);

        #endregion
        #region TimeSpanEditor

        public override TimeSpan Value
        {
            get => value;
            // Setting Value also refreshes the displayed text, so the two never drift apart.
            set
            {
                this.value = value;
                control.EditValue = FormatedValue;
            }
        }

        #endregion
    }

    #endregion
}
