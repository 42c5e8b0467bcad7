/*
 * Sets up the CSV upload form for player import with its captions and texts, and passes a new
 * grouped combo box to the base form for picking the face.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class ImportPlayersForm : UploadCSVFileForm
    {
        public ImportPlayersForm()
            : base(new GroupedComboBoxControl())
        {
            CompletedText = Resources.IMPORT_COMPLETED_SUCCESSFULLY;
            ValidationText = Resources.IMPORT_LIST;
            Text = Resources.IMPORT_PLAYERS;
            ImportButtonText = "Import";
        }

        public string SelectedFace
        {
            // The selected item is cast to string; a null selection passes through as null.
            get => (string)FacesGroupedComboBoxControl.SelectedItem;
            set => FacesGroupedComboBoxControl.SelectedItem = value;
        }
    }
}
