/*
 * Sets up the shared result grid for checkbox multi-selection. When the result content raises its
 * add event, every checked row, cast to T, is passed to the Select callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi
{
  abstract class FindMultiObjectView<T> : FindObjectView
  {
    protected FindMultiObjectView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
    {
      ResultContent.GridView.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
      ResultContent.GridView.OptionsSelection.MultiSelect = true;
      ResultContent.GridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode
        .CheckBoxRowSelect;
      ResultContent.OnAdd += SelectObjects;
    }

    public Action<IReadOnlyList<T>> Select { private get; set; }

    private void SelectObjects()
    {
      // Rows come in the order GetSelectedRows returns their handles. A row that is not a T makes
      // the cast throw when ToList enumerates.
      var list = ((ColumnView) ResultContent.GridView).GetSelectedRows().Select(rowHandle =>
        ResultContent.GridView.GetRow(rowHandle)).Cast<T>().ToList();

      Select(list);
    }
  }
}
