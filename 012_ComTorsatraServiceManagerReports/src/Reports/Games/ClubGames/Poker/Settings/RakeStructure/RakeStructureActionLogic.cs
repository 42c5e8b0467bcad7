/*
 * Drives the rake structure form by filling a RakeStructureBean with its own EditNumbers, Validate
 * and Save callbacks and handing the bean to a new RakeStructureForm. Results go back through the
 * bean's OnLoad and OnSave. Create puts a new structure in the bean and reports a successful load
 * at once. Edit and View set the operation type, show the form, and then load the structure from
 * the repository asynchronously. Save picks create or update by the bean's operation type and, on
 * success, raises AfterSave on the WPF dispatcher with the saved list item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

class RakeStructureActionLogic
{
    private readonly RakeStructureBean bean;
    private readonly RakeStructureRepository rakeStructureRepository;

    /// <summary>
    /// Raised after a successful save with true and the first changed list item; nothing is raised
    /// if the save failed or no handler is attached.
    /// </summary>
    public event Action<bool, BLRakeStructureListItem> AfterSave;

    public RakeStructureActionLogic(IServer server)
    {
        rakeStructureRepository = new RakeStructureRepository(server);
        bean = new RakeStructureBean
                {
                    EditNumbers = EditNumbers,
                    Validate = Validate,
                    Save = Save
                };
    }

    private void Show()
    {
        var form = new RakeStructureForm(bean);
        form.Show();
    }

    public void Create()
    {
        bean.RakeStructure = new BLRakeStructure();

        Show();
        OnLoad(true);
    }

    private void LoadAndShow(BLBaseGUID rakeStructureId, OperationType operationType)
    {
        bean.OperationType = operationType;
        // The form is shown before loading, and the loaded structure reaches it later through
        // bean.OnLoad.
        Show();
        Load(rakeStructureId);
    }

    public void Edit(BLBaseGUID rakeStructureId)
    {
        LoadAndShow(rakeStructureId, OperationType.Edit);
    }

    public void View(BLBaseGUID rakeStructureId)
    {
        LoadAndShow(rakeStructureId, OperationType.View);
    }

    private void Load(BLBaseGUID rakeStructureId)
    {
        rakeStructureRepository.GetRakeStructure(rakeStructureId).HandledContinueWith(LoadRakeStructureCompleted);
    }

    private void LoadRakeStructureCompleted(AsyncCallEventArgs eventArgs)
    {
        // On a failed load the bean's structure is left as it was and OnLoad reports false.
        if (eventArgs.IsLoaded)
            bean.RakeStructure = eventArgs.Objects.Cast<BLRakeStructure>().First();

        OnLoad(eventArgs.IsLoaded);
    }

    private void OnLoad(bool isLoad)
    {
        bean.OnLoad?.Invoke(isLoad);
    }

    private void EditNumbers()
    {
        // Ranges are edited on a clone so Cancel leaves the bean's structure untouched; any other
        // dialog result replaces it with the edited clone.
        var rakeStructure = (BLRakeStructure)bean.RakeStructure.Clone();
        var editForm = new EditRangesForm<int>
                       {
                           RangeEditFormat = LocalValidityMasks.Integer6,
                           Text = Resources.EDIT_PARTICIPANTS_RANGES
                       };
        // Each dialog callback acts on the dialog's currently selected range; the positional
        // arguments are not used.
        editForm.DeleteRange = (obj) => rakeStructure.Remove(editForm.SelectedRange);
        editForm.UpadateRange = (pos, value) => rakeStructure.Update(editForm.SelectedRange, value);
        editForm.InsertRange = (pos, value) => rakeStructure.Insert(editForm.SelectedRange, value);
        editForm.AddRange = (arg) => rakeStructure.AddNew();
        var ranges = rakeStructure.GetRanges();

        editForm.AddItems((ICollection)ranges);

        editForm.ShowDialog();
        if (editForm.DialogResult == DialogResult.Cancel)
            return;
        bean.RakeStructure = rakeStructure;
    }

    private bool Validate()
    {
        var errors = bean.RakeStructure.Verify();
        if (errors.Count > 0)
        {
            MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors));
            return false;
        }

        return true;
    }

    private void Save()
    {
        var operation = bean.OperationType;
        switch (operation)
        {
            case OperationType.Create:
                CreateRakeStructure(bean.RakeStructure);
                break;
            case OperationType.Edit:
                UpdateRakeStructure(bean.RakeStructure);
                break;
            default:
                // View mode, or any other type, has no save path and throws.
                throw new TorsatraException("Unsupported type: " + operation);
        }
    }

    /// <summary>
    /// async void: the caller does not wait, and any exception from the repository call or the
    /// callbacks is caught here and passed to MessageHelper.ProcessError.
    /// </summary>
    private async void CreateRakeStructure(BLRakeStructure rakeStructure)
    {
        try
        {
            var result = await rakeStructureRepository.CreateRakeStructure(rakeStructure);
            // OnSave runs first with the result, then AfterSave for the list.
            SaveRakeStructureCompleted(result);
            ViewUpdateAfterSave(result);
        }
        catch (Exception ex)
        {
            MessageHelper.ProcessError(ex);
        }
    }

    private async void UpdateRakeStructure(BLRakeStructure rakeStructure)
    {
        try
        {
            var result = await rakeStructureRepository.UpdateRakeStructure(rakeStructure);
            SaveRakeStructureCompleted(result);
            ViewUpdateAfterSave(result);
        }
        catch (Exception ex)
        {
            MessageHelper.ProcessError(ex);
        }
    }

    private void ViewUpdateAfterSave(AsyncCallEventArgs result)
    {
        if (AfterSave == null || !result.IsLoaded)
            return;
        var structure = result.ChangedObjects.Cast<BLRakeStructureListItem>().First();
        // Dispatcher.Invoke runs the handler on the WPF application's UI thread, since the await
        // may resume on another thread.
        System.Windows.Application.Current.Dispatcher.Invoke(AfterSave, true, structure);
    }

    private void SaveRakeStructureCompleted(AsyncCallEventArgs eventArgs)
    {
        bean.OnSave?.Invoke(eventArgs.IsLoaded);
    }
}
