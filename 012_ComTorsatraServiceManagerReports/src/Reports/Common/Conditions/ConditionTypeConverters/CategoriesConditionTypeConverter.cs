/*
 * Converts condition values picked from grouped categories. The generic base builds a popup editor
 * around one grouped list control filled from the category map. On Popup the list is bound to the
 * opening edit and focused on its current value. On an accepting CloseUp the focused item, cast to
 * T, becomes the edit value. The string subclass also checks that a value appears in some
 * category, both when rule text is built and when a stored rule is loaded back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomPopupContainerEdit;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class CategoriesConditionTypeConverter : CategoriesConditionTypeConverter<string>
    {
        /// <summary>
        /// Used in error messages to name the condition.
        /// </summary>
        private readonly string conditionName;
        /// <summary>
        /// Names the list in the message shown when categories is null.
        /// </summary>
        private readonly string conditionListName;

        public CategoriesConditionTypeConverter(IReadOnlyDictionary<string, IReadOnlyList<string>> categories, string conditionName, string conditionListName,
            string noFoundText = null)
            : base(categories, noFoundText)
        {
            this.conditionName = conditionName;
            this.conditionListName = conditionListName;
        }

        /// <summary>
        /// True when any category's list contains the value. It dereferences categories, so
        /// GetControlColumnValue checks for null before calling it.
        /// </summary>
        private bool CheckValue(string value)
        {
            return categories.Values.Any(category => category.Contains(value));
        }

        public override string GetRuleColumnValue(string value)
        {
            // An unknown value stops rule building with an exception instead of being written into
            // the rule.
            if (!CheckValue(value))
            {
                throw new InvalidUserInputDataException(conditionName + " '" + value + "' is not supported");
            }

            return value;
        }

        /// <summary>
        /// Problems are reported through errors and the result is null, so loading a stored rule
        /// can gather several messages instead of stopping at the first.
        /// </summary>
        public override object GetControlColumnValue(string value, List<string> errors)
        {
            if (categories == null)
            {
                errors.Add("Unable to load access rule: '" + conditionName + "'. " + conditionListName + " list is NULL");
                return null;
            }

            if (!CheckValue(value))
            {
                errors.Add("Parse access rule conditionName. " + conditionName + " '" + value + "' is not supported");
                return null;
            }

            return value;
        }
    }

    internal abstract class CategoriesConditionTypeConverter<T> : BaseConditionTypeConverter
    {
        private readonly string noFoundText;

        /// <summary>
        /// Maps each group key to its items; passed whole to the list control and searched by
        /// CheckValue.
        /// </summary>
        protected readonly IReadOnlyDictionary<string, IReadOnlyList<T>> categories;

        protected CategoriesConditionTypeConverter(IReadOnlyDictionary<string, IReadOnlyList<T>> categories, string noFoundText = null)
        {
            this.categories = categories;
            this.noFoundText = noFoundText;
        }

        public override RepositoryItem CreateColumnEditor()
        {
            // The list is created once per repository item and reached later through
            // GetPopupControl in the popup handlers.
            GroupedListBoxControl listControl = CreateGroupedControl();
            listControl.AddNodes(categories);

            RepositoryItemCustomPopupContainerEdit ppEdit = new RepositoryItemCustomPopupContainerEdit();
            ppEdit.SetPopupControl(listControl);
            ppEdit.ResetTextEditStyleToStandardInFilterControl = false;
            ppEdit.Popup += edit_Popup;
            ppEdit.CloseUp += edit_CloseUp;
            ppEdit.NullText = null;

            return ppEdit;
        }

        /// <summary>
        /// Virtual so subclasses can build a differently configured list; the base only sets the
        /// text shown when nothing is found.
        /// </summary>
        protected virtual GroupedListBoxControl CreateGroupedControl()
        {
            GroupedListBoxControl listControl = new GroupedListBoxControl();
            listControl.ItemsNotFoundText = noFoundText;
            return listControl;
        }

        private static GroupedListBoxControl GetListBoxControl(object sender)
        {
            // The sender must be a PopupContainerEdit whose Properties is the repository item
            // built above; for any other editor the casts throw.
            return ((RepositoryItemCustomPopupContainerEdit)((PopupContainerEdit) sender).Properties).GetPopupControl<GroupedListBoxControl>();
        }

        private static void edit_Popup(object sender, System.EventArgs e)
        {
            PopupContainerEdit edit = (PopupContainerEdit) sender;
            
            GroupedListBoxControl listControl = GetListBoxControl(sender);
            if (listControl == null)
            {
                return;
            }
            
            // Binds the list to the edit that opened it, since one repository item can serve
            // several editors.
            listControl.SetPopupContainerEdit(edit);
            // The current value is focused; a null edit value clears the list's focus.
            listControl.SetFocusedValue(edit.EditValue);
        }
        
        private static void edit_CloseUp(object sender, CloseUpEventArgs e)
        {
            GroupedListBoxControl listControl = GetListBoxControl(sender);
            if (listControl == null)
            {
                return;
            }

            // Only Normal and ButtonClick closes commit the focused item; any other close mode
            // leaves the value as it was.
            if (e.CloseMode == PopupCloseMode.Normal ||
                e.CloseMode == PopupCloseMode.ButtonClick)
            {
                // The cast throws if the focused value is not a T, such as null when T is a value
                // type.
                e.Value = (T) listControl.GetFocusedValue();
            }
        }
    }
}
