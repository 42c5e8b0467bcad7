/*
 * Binds a DevExpress text edit to a plain object value and turns whitespace-only text into null,
 * both when Value is set and when the user's input is parsed. A read-only editor gets a simple
 * border and no tab stop. An editable one allows null input and has a length limit. Entering the
 * editor selects its whole text.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    public abstract class BaseStringGUIConverter<T> : SimpleEditGUIConverter<object, T> where T : TextEdit
    {
        #region Constructors

        protected BaseStringGUIConverter(T edit, ValidityData validityData, bool isReadonly)
        {
            control = edit;

            var properties = control.Properties;
            if (isReadonly)
            {
                control.TabStop = false;
                properties.BorderStyle = BorderStyles.Simple;
                properties.ReadOnly = true;
            }
            else
            {
                properties.AllowNullInput = DefaultBoolean.True;
                // MaxLength comes from validityData.Length, or 255 when no validity data is given.
                if(validityData!=null)
                    properties.MaxLength = validityData.Length;
                else
                    properties.MaxLength = 255;
                // Only editable editors parse user input, so only they need the whitespace-to-null
                // conversion.
                control.ParseEditValue += textEdit_ParseEditValue;
            }
            control.Enter += (sender, args) =>
            {
                SelectText(control);
            };
            Init();
        }

        #endregion

        #region Private methods

        private static void SelectText(BaseEdit textEdit)
        {
            if (textEdit is TextEdit edit)
            {
                // The selection is posted with BeginInvoke, so it runs after the Enter event has
                // finished rather than inside it.
                edit.BeginInvoke(new MethodInvoker(() =>
                {
                    edit.SelectionStart = 0;
                    edit.SelectionLength = edit.Text.Length;
                }));
            }
        }

        #endregion

        #region Public Properties

        public override object Value
        {
            get { return control.EditValue; }
            set
            {
                // Example: "   " is stored as null, so the editor shows as empty; values that are
                // not strings pass through unchanged.
                control.EditValue = !IsEmptyString(value) ? value : null;
            }
        }

        #endregion

        #region Private Methods

        private static void textEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (IsEmptyString(e.Value))
            {
                e.Value = null;
            }
        }
        private static bool IsEmptyString(object value)
        {
            // True only for strings that are empty or whitespace; null and non-string values give
            // false.
            return value is string s && string.IsNullOrWhiteSpace(s);
        }

        #endregion
    }
}
