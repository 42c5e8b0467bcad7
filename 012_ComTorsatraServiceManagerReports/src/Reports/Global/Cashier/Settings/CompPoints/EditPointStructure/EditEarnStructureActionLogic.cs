/*
 * Base class for the point structure editors of each game group. OpenForm builds a
 * PointStructureForm, lets the subclass add its controls, and wires the save, selection change and
 * new structure events. It then shows the form disabled and starts an asynchronous load of the
 * group's earn settings. Loaded transports become beans through the subclass, and the form is then
 * enabled. On save, the edited fields go back into the bean and every bean is verified. Only an
 * error-free list is sent to the server, and the form closes on success.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EarnSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    abstract class EditEarnStructureActionLogic
    {
        private const string EDIT_RANGE = "Edit {0} Range";

        protected static readonly decimal[] BigBlindValues =
        {
            0.02m,
            0.04m,
            0.10m,
            0.20m,
            0.50m,
            1,
            2,
            4,
            6,
            10,
            20,
            30,
            50,
            60,
            100,
            200,
            400,
            600,
            1000
        };

        /// <summary>
        /// Value lists that subclasses can pass to a min/max control; the Chinese poker tournament
        /// editor uses BuyInValues.
        /// </summary>
        protected static readonly decimal[] BuyInValues =
        {
            1,
            2,
            3,
            4,
            5,
            10,
            15,
            20,
            25,
            50,
            100,
            200,
            1000
        };

        private readonly BLBaseGUID gameGroupType;

        protected readonly IServer server;
        /// <summary>
        /// Set by OpenForm and used by every handler and subclass hook, so none of them may run
        /// before OpenForm.
        /// </summary>
        protected PointStructureForm form;
        private readonly string formText;
        private string selectedPointStructureName;

        protected readonly ValidityData chars50Mask = LocalValidityMasks.Chars50;

        protected abstract void InitControls();

        protected abstract void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean);

        protected abstract void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean);

        protected abstract CompPointsEarnStructureBean CreateNewStructure();

        protected abstract CompPointsEarnStructureBean CreateStructureFromTransport(TCompPointsEarnStructure structure);

        protected EditEarnStructureActionLogic(BLBaseGUID gameGroupType, IServer server, string formText)
        {
            this.gameGroupType = gameGroupType;
            this.server = server;
            this.formText = formText;
        }

        public void OpenForm(string selectedPointStructureName)
        {
            this.selectedPointStructureName = selectedPointStructureName;
            form = new PointStructureForm { PointStructureNameMask = chars50Mask };
            form.Text = "Point Structure List for " + formText;
            // InitControls runs after the form exists and before the handlers are wired, because
            // subclasses call InitRangesControl, which needs the form.
            InitControls();
            form.OnSave += () =>
            {
                // Marking the saved structure as the old one means the next selection change
                // stores the on-screen fields into this structure.
                form.OldSelectedStructure = form.SelectedStructure;
                StoreEditedDataToStructure(form.SelectedStructure);

                // Every structure in the form is sent, not only the selected one.
                SaveData(form.PointStructures, OnStructuresSaved);
            };
            form.OnStructureChanged += () =>
            {
                // Edits still on screen are written back into the previously selected structure
                // before the new one is shown, so switching loses nothing; this step is skipped
                // when there is no previous structure.
                if(form.OldSelectedStructure != null)
                {
                    StoreEditedDataToStructure(form.OldSelectedStructure);
                }
                form.OldSelectedStructure = form.SelectedStructure;
                form.PointStructureName = form.SelectedStructure.Name;
                SetFilterControlDataFromStructure(form.SelectedStructure);
                form.RangesControl.Ranges = form.SelectedStructure.RangesAndValues.Values;
            };
            form.OnNewStructure += () =>
            {
                // The subclass fills the defaults, and the bean is added and selected, so the next
                // save includes it.
                CompPointsEarnStructureBean bean = CreateNewStructure();
                form.AddPointStructure(bean);
                form.SelectedStructure = bean;
            };

            // The controls stay disabled until LoadStructuresToForm succeeds with at least one
            // settings object.
            form.EnabledAll = false;
            form.Show();
            LoadData();
        }

        protected void InitRangesControl(string rangesControlTitle, string rangeColumnCaption, string valueColumnCaption, string editButtonCaption)
        {
            RangesBaseControl rangesControl = new RangesBaseControl(
                rangeColumnCaption,
                valueColumnCaption,
                editButtonCaption,
                SessionDataCache.Instance[server].DefaultWalletCurrencyCode,
                LocalValidityMasks.Currency4)
            {
                Dock = System.Windows.Forms.DockStyle.Fill
            };
            form.AddRangesControl(rangesControl);
            // form.SelectedStructure is read when the button is pressed, so the dialog edits
            // whichever structure is selected at that moment.
            form.RangesControl.OnEditButton += () => OnEditRanges(form.SelectedStructure, form.RangesControl, rangesControlTitle);
        }

        private void StoreEditedDataToStructure(CompPointsEarnStructureBean structure)
        {
            structure.Name = form.PointStructureName;
            structure.SetRangesAndValues(form.RangesControl.Ranges);
            StoreFilterControlDataToStructure(structure);
        }

        private void LoadData()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_COMP_POINTS_EARN_SETTINGS, server, new object[] { gameGroupType }, LoadStructuresToForm);
        }

        private void LoadStructuresToForm(object sender, AsyncCallEventArgs eventArgs)
        {
            // On a failed load the method returns before enabling the form.
            if (!eventArgs.IsLoaded)
            {
                return;
            }

            form.ClearPointStructures();

            if (eventArgs.Objects.Count == 0)
            {
                return;
            }

            // Only the first settings object in the reply is read. If several structures share the
            // selected name, the last one added stays selected.
            foreach (TCompPointsEarnStructure structure in (eventArgs.Objects.Cast<TCompPointsEarnSettings>().First()).structures)
            {
                var pointStructure = CreateStructureFromTransport(structure);
                form.AddPointStructure(pointStructure);
                if (pointStructure.Name == selectedPointStructureName)
                {
                    form.SelectedStructure = pointStructure;
                }
            }

            form.EnabledAll = true;
        }

        private void SaveData(ICollection structures, EventHandler<AsyncCallEventArgs> callHandler)
        {
            List<string> errors = new List<string>();
            // Messages from all structures are collected before anything is sent, so one dialog
            // lists every problem; a null list counts as no errors.
            foreach (CompPointsEarnStructureBean structure in structures)
            {
                ICollection<string> structureErrors = structure.Verify();
                if (structureErrors != null && structureErrors.Any())
                {
                    errors.AddRange(structureErrors);
                }
            }

            if (errors.Any())
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors));
                form.EnabledAll = true;
                return;
            }

            // The array is sized from the collection count and filled in iteration order, together
            // with the group type as a prepared GUID.
            TCompPointsEarnSettings structureArray = new TCompPointsEarnSettings
            {
                gameGroupType = TLConverter.PrepareGuid(gameGroupType),
                structures = new TCompPointsEarnStructure[structures.Count]
            };
            int i = 0;
            foreach (CompPointsEarnStructureBean structure in structures)
            {
                structureArray.structures[i++] = structure.CreateTransport();
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_COMP_POINTS_EARN_SETTINGS, server, new object[] { structureArray }, typeof(BLCpEarnSettingsItem), callHandler);
        }

        private void OnStructuresSaved(object sender, AsyncCallEventArgs eventArgs)
        {
            // On failure the form is enabled again and stays open with the edits.
            if (!eventArgs.IsLoaded)
            {
                form.EnabledAll = true;
                return;
            }
            form.CloseAsync();
        }

        /// <summary>
        /// Edits one structure's ranges in a modal dialog. InitRangesForEdit runs before the
        /// dialog's items are taken from structure.Ranges. The delete, update and add callbacks act
        /// on the structure directly.
        /// </summary>
        static void OnEditRanges(CompPointsEarnStructureBean structure, RangesBaseControl rangesControl, string formText)
        {
            EditRangesForm<decimal> editForm = new EditRangesForm<decimal>
            {
                Text = string.Format(EDIT_RANGE, formText),
                RangeEditFormat = LocalValidityMasks.Currency4
            };
            structure.InitRangesForEdit();
            // Delete ignores its row argument and removes the dialog's SelectedRange; add ignores
            // the bet value.
            editForm.DeleteRange = row => structure.RemoveRange(editForm.SelectedRange);
            editForm.UpadateRange = structure.UpdateRange;
            editForm.AddRange = betValue => structure.AddRange();
            editForm.AddItems(new List<BaseRange<decimal>>(structure.Ranges));
            editForm.ShowDialog();

            // On cancel UpdateRangesAfterEdit is skipped, and the ranges control keeps its old
            // values.
            if (editForm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            structure.UpdateRangesAfterEdit();
            rangesControl.Ranges = structure.RangesAndValues.Values;
        }
    }
}
