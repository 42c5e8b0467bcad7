/*
 * Edits a single selection through a drop-down combo box that shows no editable text and allows
 * null. Setting Value rebuilds the items from the selector's dictionary and selects the item whose
 * id equals SelectedId. Reading Value writes the selected item's id, or null when nothing is
 * selected, back into the same selector object and returns it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    #region TypesSelectorGUIConverter

    sealed class TypesSelectorGUIConverter : SimpleEditGUIConverter<ISingleSelector, ComboBoxEdit>
    {

        #region Public Methods and Operators

        public TypesSelectorGUIConverter()
        {
            control = new ComboBoxEdit();
            RepositoryItemComboBox properties = control.Properties;
            
            // Double-click cycles through the items, and with the text editor hidden only list
            // items can be chosen.
            properties.CycleOnDblClick = true;
            properties.TextEditStyle = TextEditStyles.HideTextEditor;
            properties.AllowNullInput = DefaultBoolean.True;
            properties.NullText = NULL_TEXT;
            Init();
        }

        #endregion

        #region Fields

        ISingleSelector value;

        #endregion

        #region TypesSelectorGUIConverter

        public override ISingleSelector Value
        {
            get
            {
                SelectorItem selectorItem = (SelectorItem) control.SelectedItem;
                // Needs Value to have been set first. It changes and returns the stored selector
                // instead of creating a new one, so the caller's object sees the new id.
                value.SelectedId = selectorItem?.Id;
                return value;
            }
            set
            {
                this.value = value;
                RepositoryItemComboBox properties = control.Properties;
                properties.Items.Clear();
                // Each dictionary entry becomes one item, holding the key as id and the value as
                // its caption.
                foreach (System.Collections.DictionaryEntry item in value.Dictionary)
                {
                    SelectorItem selectorItem = new SelectorItem(item.Key, item.Value);
                    properties.Items.Add(selectorItem);
                }
                // Matching uses SelectedId.Equals against each item id and stops at the first
                // match; if no id matches, SelectedItem is not assigned here.
                if (value.SelectedId != null)
                {
                    foreach (SelectorItem item in control.Properties.Items)
                    {
                        if (value.SelectedId.Equals(item.Id))
                        {
                            control.SelectedItem = item;
                            return;
                        }
                    }
                }
                else
                {
                    control.SelectedItem = null;
                }
            }
        }

        #endregion
    }

    #endregion
}
