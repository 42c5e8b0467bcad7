/*
 * Edits an ICustomItemSingleSelector with a combo box listing the selector's items, one of which
 * may be its CustomItem, which stands for free text. A listed value is shown as lowercase
 * bracketed text with typing disabled. A custom or unlisted value is shown as it is, with the text
 * editor enabled so the user can type it. Reading Value writes the current choice back into the
 * selector and returns that same object.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    internal class CustomItemSingleSelectorGuiConverter : SimpleEditGUIConverter<ICustomItemSingleSelector, ComboBoxEdit>
    {
        #region Constructors

        public CustomItemSingleSelectorGuiConverter()
        {
            control = new ComboBoxEdit();
            control.SelectedIndexChanged += OnSelectedIndexChanged;

            var properties = control.Properties;
            properties.AutoComplete = false;
            properties.TextEditStyle = TextEditStyles.HideTextEditor;
            properties.AllowNullInput = DefaultBoolean.True;
            properties.NullText = NULL_TEXT;

            Init();
        }

        #endregion

        #region Public Properties

        public override ICustomItemSingleSelector Value
        {
            get
            {
                // For a custom choice the result is the text in the editor; otherwise it is the
                // list item remembered in selectedItem.
                selector.SelectedValue = IsCustomItem(selectedItem) ? control.EditValue : selectedItem;
                return selector;
            }
            set
            {
                selector = value;
                control.Properties.Items.Clear();
                // The list is replaced before the selected value is applied, so the membership
                // check in SetValue uses the new items.
                control.Properties.Items.AddRange(selector.Items.ToArray());
                SetValue(selector.SelectedValue);
            }
        }

        #endregion

        #region Private Fields

        private ICustomItemSingleSelector selector;
        /// <summary>
        /// Holds CustomItem, not the typed text, whenever a custom value is in effect.
        /// </summary>
        private object selectedItem;

        #endregion

        #region Private Methods

        private void SetValue(object value)
        {
            if (IsCustomItem(value))
            {
                selectedItem = selector.CustomItem;
                control.EditValue = value;
                control.Properties.TextEditStyle = TextEditStyles.Standard;
            }
            else
            {
                selectedItem = value;
                // Example: an item whose text is "Daily" is shown as "[daily]".
                control.EditValue = FormatItem(value);
                control.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            var selectedIndex = control.SelectedIndex;
            // A negative index means no list entry is selected, so nothing changes.
            if (selectedIndex < 0)
            {
                return;
            }

            var item = control.Properties.Items[selectedIndex];
            SetValue(item);
            // Focus is returned to the editor after a pick, including a pick of the custom entry,
            // whose text editor is now enabled.
            control.Select();
        }

        private bool IsCustomItem(object item)
        {
            // Any value absent from Items counts as custom, as does CustomItem itself.
            return selector.CustomItem.Equals(item) || selector.Items.All(currentItem => !currentItem.Equals(item));
        }

        private static string FormatItem(object item)
        {
            return $"[{item.ToString().ToLower()}]";
        }

        #endregion
    }
}
