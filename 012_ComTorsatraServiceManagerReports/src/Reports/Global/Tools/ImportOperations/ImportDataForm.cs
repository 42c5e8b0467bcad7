/*
 * Specialises the shared CSV upload form for importing operations. It sets the texts, shows a help
 * link that opens documentation for the server, and swaps in a combo box whose popup reads and
 * writes a group value. The Update overrides marshal onto the UI thread with Invoke before
 * touching controls.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class ImportDataForm : UploadCSVFileForm
  {
    private readonly WebDocPageUrl webDocPageUrl;

    public ImportDataForm(WebDocPageUrl webDocPageUrl) : base(new SelectGroupGroupedComboBoxControl())
    {
      this.webDocPageUrl = webDocPageUrl;
      UploadText = Properties.Resources.NO_FILE_LOADED;
      ValidationText = Properties.Resources.FILE_LOADED_SUCCESSFULLY;
      Text = Properties.Resources.IMPORT_OPERATIONS;
      ShowInfoLabelControl(true);

      HelpHyperLinkEdit.OpenLink += helpLabelControl_OpenLink;
      HelpHyperLinkEdit.Visible = true;
    }

    private void helpLabelControl_OpenLink(object sender, OpenLinkEventArgs e)
    {
      // Marking the event handled stops the editor's own link navigation, so only the
      // documentation page opens.
      e.Handled = true;
      WebDocPages.DOCS_URL_HOW_IMPORT_OPERATIONS_FUNCTIONALITY_WORKS.Open(webDocPageUrl);
    }

    private class SelectGroupGroupedComboBoxControl : UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl
    {
      protected override void OnPopupShown()
      {
        base.OnPopupShown();
        if(EditValue != null)
        {
          // When a value is already chosen, it is handed back to the list so that the reopened
          // popup reflects it.
          groupedListBoxControl.SetFirstChildNodeValue(EditValue);
        }
      }

      protected override void OnPopupClosing(CloseUpEventArgs e)
      {
        base.OnPopupClosing(e);
        // A cancelled close keeps the previous value; any other close replaces it with the group
        // value from the list.
        if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel)
        {
          return;
        }
        e.Value = (string)groupedListBoxControl.GetGroupValue();

      }
    }

    public override void UpdateAfterSuccessfulImport()
    {
      Invoke((MethodInvoker)(() =>
      {
        MessageHelper.ShowInfoMessageAsync("Import started. You can see progress in Cashier > Imported Operations report.");
        Close();
      }));      
    }

    public override void UpdateAfterSuccessfulValidation(GridDataTable table)
    {
      Invoke((MethodInvoker)(() =>
      {
        ShowCommentControl();
        SetTextLabel(ValidationText, successfulValidation: true);

        // After a successful validation both import and another upload are allowed.
        EnableImport = true;
        EnableUpload = true;
      }));      
    }

  }
}
