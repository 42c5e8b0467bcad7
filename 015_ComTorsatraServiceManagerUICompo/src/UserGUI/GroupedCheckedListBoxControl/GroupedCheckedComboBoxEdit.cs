/*
 * Wraps the grouped checked list in a popup editor whose EditValue is a list of the checked items
 * as objects. AddItems must be called before the popup is used: it fills the list, attaches it as
 * popup content, records every item and checks them all. Opening the popup pushes EditValue into
 * the list. Closing it other than by cancel reads the checked values back as the new value. The
 * text field caches the display string, which CustomDisplayText shows in place of the default.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    /// <summary>
    /// Отображает в виде выпадающего списка элементы, сгруппированные по родительским узлам
    /// </summary>
    public class GroupedCheckedComboBoxEdit : PopupContainerEdit
    {
        #region Поля

        private readonly GroupedCheckedListBoxControl groupedListBoxControl;

        /// <summary>
        /// Cached display string, rebuilt by UpdateText on commit and on ParseEditValue.
        /// </summary>
        private string text;

        /// <summary>
        /// Flattened items of every group, filled by AddItems. IsCheckedAll reads it, so AddItems
        /// must run before a non-empty value is displayed.
        /// </summary>
        private List<object> allItems;

        #endregion

        public GroupedCheckedComboBoxEdit()
        {
            // Enter closes the popup, and a non-cancel close commits the checked values in
            // OnPopupClosing.
            Properties.CloseUpKey = new KeyShortcut(Keys.Enter);
            groupedListBoxControl = new GroupedCheckedListBoxControl();

            CustomDisplayText += OnCustomDisplayText;
            ParseEditValue += OnParseEditValue;
        }

        #region Методы

        #region Events

        protected override void OnPopupShown()
        {
            base.OnPopupShown();

            // The cast expects EditValue to be null or an IReadOnlyList<object>. SetSelectedItems
            // always stores a List<object>, which satisfies it.
            groupedListBoxControl.SetCheckedValues((IReadOnlyList<object>)EditValue);
        }

        protected override void OnPopupClosing(CloseUpEventArgs e)
        {
            base.OnPopupClosing(e);

            // A cancelled close leaves both the previous EditValue and the cached text unchanged.
            if (e.CloseMode == PopupCloseMode.Cancel)
            {
                return;
            }

            var values = groupedListBoxControl.GetCheckedValues();

            // The closing value becomes the editor's new EditValue, so the text is rebuilt from
            // the same list.
            e.Value = values;
            UpdateText(values);
        }

        #endregion

        /// <summary>
        /// Null or empty yields the NULL_TEXT resource. All items yields "All". Otherwise the
        /// values are joined with commas: with items A, B, C and values A, C, the result lists A
        /// and C.
        /// </summary>
        private string GetText(ICollection<object> values)
        {
            if (values == null || values.Count == 0)
            {
                return Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.NULL_TEXT;
            }

            if (IsCheckedAll(values))
            {
                return "All";
            }

            return Com.Torsatra.ServiceManager.Utils.StringUtils.GetCommaSeparatedString(values);
        }

        private bool IsCheckedAll(ICollection<object> values)
        {
            // True when every known item is in values, and extra values are ignored. An empty
            // allItems makes this true, but empty values have already returned NULL_TEXT before
            // this is reached.
            return allItems.All(values.Contains);
        }

        private void UpdateText(ICollection<object> values)
        {
            text = GetText(values);
        }

        #region Events

        private void OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = text;
        }

        private void OnParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // The cast expects null or an ICollection<object>. A null value gives NULL_TEXT.
            var values = (ICollection<object>)e.Value;
            UpdateText(values);
        }

        #endregion

        #endregion

        public void AddItems<T, V>(IReadOnlyDictionary<T, IReadOnlyList<V>> dictionary)
        {
            groupedListBoxControl.AddNodes(dictionary);
            DevExpressControlHelper.InitPopupContainerEdit(this, groupedListBoxControl);
            // Items are flattened in dictionary order, then group order, and all are selected
            // initially.
            allItems = dictionary.SelectMany(pair => pair.Value).Cast<object>().ToList();
            SetSelectedItems(allItems);
        }

        public IReadOnlyList<T> GetSelectedItems<T>()
        {
            var items = (IReadOnlyList<object>)EditValue;

            // A null EditValue stays null rather than becoming an empty list.
            return items?.Cast<T>().ToList();
        }

        public void SetSelectedItems<T>(IReadOnlyList<T> values)
        {
            // Values are copied into a new List<object>, so EditValue always matches the casts in
            // OnPopupShown and GetSelectedItems.
            EditValue = values?.Cast<object>().ToList();
        }
    }

}
