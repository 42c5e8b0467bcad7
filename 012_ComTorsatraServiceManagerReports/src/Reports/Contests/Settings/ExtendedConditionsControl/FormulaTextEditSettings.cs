/*
 * Editor settings that create FormulaTextEdit and hand it the parameter menu items. Registration
 * pairs the two types with factories and runs from either class's static constructor, so whichever
 * is touched first registers both.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using System.Collections.Generic;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class FormulaTextEditSettings : TextEditSettings
    {
        static FormulaTextEditSettings()
        {
            RegisterFormulaTextEdit();
        }

        public static void RegisterFormulaTextEdit()
        {
            EditorSettingsProvider.Default.RegisterUserEditor(typeof(FormulaTextEdit), typeof(FormulaTextEditSettings), 
                () => new FormulaTextEdit(), 
                () => new FormulaTextEditSettings());
        }

        public IReadOnlyList<IMenuItem> ParameterMenuItems { get; set; }

        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);
            // Runs after the base settings are applied; without menu items no context menu is
            // built.
            if (ParameterMenuItems != null && edit is FormulaTextEdit formulaTextEdit)
            {
                formulaTextEdit.CreateContextMenu(ParameterMenuItems);
            }
        }
    }
}
