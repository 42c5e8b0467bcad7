/*
 * Edits a condition value as free text limited by a ValidityData mask. With no mask a plain text
 * editor is used. A regex mask sets a regex editor and a maximum length. Any other mask sets a
 * right-aligned numeric editor. Check applies the regex only when the mask is a regex mask. The
 * nested editor settings bind the editor to the row's Value through TrimStringConverter.
 */
using System.Text.RegularExpressions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;
using Com.Torsatra.ServiceManager.BaseUI;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class StringConditionTypeConverter : BaseConditionTypeConverter
    {
        private readonly ValidityData mask;

        public StringConditionTypeConverter()
        {
            // Used when no mask is given; the factory's plain string type relies on this.
            mask = Base.LocalValidityMasks.Chars256;
        }

        public StringConditionTypeConverter(ValidityData mask)
        {
            this.mask = mask;
        }

        public override BaseEditSettings CreateColumnEditor()
        {
            var result = new StringEditSettings();

            if (mask != null)
            {
                if (mask.RegEx)
                {
                    result.MaskType = MaskType.RegEx;
                    // Maximum length is set only for regex masks; numeric masks limit input
                    // through the mask pattern alone.
                    result.MaxLength = mask.Length;
                }
                else
                {
                    result.MaskType = MaskType.Numeric;
                    result.HorizontalContentAlignment = EditSettingsHorizontalAlignment.Right;

                    // Keeps the decimal separator hidden unless the typed value has a fractional
                    // part.
                    NumericMaskOptions.SetAlwaysShowDecimalSeparator(result, false);
                }

                result.Mask = mask.RegExpMask;
                result.MaskUseAsDisplayFormat = true;

                result.AllowNullInput = false;
            }

            return result;
        }

        public override bool Check(string value)
        {
            // Numeric masks always pass here. Regex.IsMatch succeeds on a match anywhere in the
            // value unless the pattern itself is anchored.
            return mask == null || !mask.RegEx || Regex.IsMatch(value, mask.RegExpMask);
        }

        private class StringEditSettings : TextEditSettings
        {
            /// <summary>
            /// Every editor created from these settings gets its EditValue bound to the "Value"
            /// property of its data context, passed through TrimStringConverter.
            /// </summary>
            public override IBaseEdit CreateEditor(bool assignEditorSettings, IDefaultEditorViewInfo defaultViewInfo, EditorOptimizationMode optimizationMode)
            {
                var editor = (TextEdit)base.CreateEditor(assignEditorSettings, defaultViewInfo, optimizationMode);

                editor.SetBinding(BaseEdit.EditValueProperty, new Binding
                {
                    Path = new PropertyPath("Value"),
                    Converter = new TrimStringConverter()
                });

                return editor;
            }
        }
    }
}
