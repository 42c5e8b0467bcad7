// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemComboBox (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box: its items.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public int DropDownRows { get; set; } = 7;

        public bool AutoComplete { get; set; } = true;

        public bool CycleOnDblClick { get; set; } = true;

        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();

        public int DropDownItemHeight { get; set; }

        public FormatInfo PopupDisplayFormat { get; } = new FormatInfo();

        public bool ResetTextEditStyleToStandardInFilterControl { get; set; } = true;

        /// <summary>Whether the list shows its items sorted by their text.</summary>
        public bool Sorted { get; set; }

        public event ListBoxDrawItemEventHandler DrawItem;

        public event ConvertEditValueEventHandler FormatEditValue;
    }
}
