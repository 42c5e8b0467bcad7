/*
 * WinForms popup editor for picking one object. A click or Enter on a result row passes the
 * focused row to the Select callback and closes the popup. The Selected setter stores the object
 * as the editor value, sets its tooltip and gray background, and closes the popup. Display text
 * and tooltip both come from the subclass's SelectedToString.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
  abstract class FindSingleObjectView<T> : FindObjectView, IFindSingleObjectView<T>
  {
    protected FindSingleObjectView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
    {
      popupContainerEdit.CustomDisplayText += popupContainerEdit_CustomDisplayText;

      ResultContent.GridView.RowClick += gridView_RowClick;
      ResultContent.GridView.KeyDown += gridView_KeyDown;
      ResultContent.AddButtonVisible = false;
    }

    public T Selected
    {
      get
      {
        var value = popupContainerEdit.EditValue;

        // Any edit value that is not a T, including null, reads as default.
        if(value is T)
        {
          var result = (T) value;
          return result;
        }

        return default;
      }
      set
      {
        Invoke(new MethodInvoker(() =>
        {
          popupContainerEdit.EditValue = value;
          popupContainerEdit.ToolTip = value != null ? SelectedToString(value) : null;
          popupContainerEdit.BackColor = Color.LightGray;
          popupContainerEdit.ClosePopup();
        }));
      }
    }

    public Action<T> Select { private get; set; }

    protected abstract string SelectedToString(T selected);

    protected virtual void SelectObject()
    {
      Select?.Invoke((T) ResultContent.GridView.GetFocusedRow());
      popupContainerEdit.ClosePopup();
    }

    private void popupContainerEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
      // Values that are not a T keep the editor's own display text.
      if(e.Value is T)
        e.DisplayText = SelectedToString((T) e.Value);
    }

    private void gridView_RowClick(object sender, RowClickEventArgs rowClickEventArgs)
    {
      SelectObject();
    }
    
    private void gridView_KeyDown(object sender, KeyEventArgs keyEventArgs)
    {
      if(keyEventArgs.KeyCode != Keys.Enter)
        return;

      SelectObject();
      // Marking Enter as handled keeps the grid from also processing the key after the selection.
      keyEventArgs.Handled = true;
    }
  }
}
