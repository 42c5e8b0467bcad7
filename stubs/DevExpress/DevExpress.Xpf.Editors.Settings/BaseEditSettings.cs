// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.BaseEditSettings (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of an editor used inside another control.</summary>
    public class BaseEditSettings : DependencyObject
    {

        /// <summary>Makes the editor these settings describe.</summary>
        public virtual IBaseEdit CreateEditor()
        {
            return new TextEdit();
        }

        public EditSettingsHorizontalAlignment HorizontalContentAlignment { get; set; }

        /// <summary>The format the cells' values are shown in.</summary>
        public string DisplayFormat { get; set; }
    }
}
