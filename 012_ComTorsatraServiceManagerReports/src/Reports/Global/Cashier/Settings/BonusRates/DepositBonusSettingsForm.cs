/*
 * Edits deposit bonus settings for each payment system and currency row: a grid on the left picks
 * the row, and two settings controls on the right edit its first-deposit and next-deposit values.
 * The form and an AllDepositBonusSettingsBean talk through delegates in both directions. The form
 * calls the bean's SelectSettings, Save, Reset and OnCancel, and the bean calls back
 * UpdateGUIAfterLoading, UpdateGuiAfterDepositSettingLoading and UpdateGUIAfterSaving, which each
 * run their work on the UI thread through Invoke. Selection stays locked from construction until
 * UpdateGuiAfterDepositSettingLoading or a failed save unlocks it. Each row's IsSpecific and
 * IsChanged flags choose its icons and bold text, and the count of changed rows drives the label
 * and the Save button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomButtonEdit;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ComHelper = Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboHelper;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal partial class DepositBonusSettingsForm : BaseForm
    {
        /// <summary>
        /// Flags, so Specific and Changed can be combined; the four possible values are exactly the
        /// keys that InitRepositoryItems puts in repositoryItems.
        /// </summary>
        [Flags]
        private enum RowIcon
        {
            NoIcon = 0,
            Specific = 0x1,
            Changed = 0x2
        }

        /// <summary>
        /// The group-by handler uses only the combo's selected index: index 0 groups by payment
        /// system, and any other index groups by currency.
        /// </summary>
        private enum GroupType
        {
            PaymentSystem,
            Currency
        }

        private readonly AllDepositBonusSettingsBean bean;
        /// <summary>
        /// Holds one cell editor per icon combination. gridView_CustomRowCellEdit can ask for any
        /// of the four combinations, so all four keys must stay present.
        /// </summary>
        private readonly IDictionary<RowIcon, RepositoryItem> repositoryItems;
        /// <summary>
        /// Number of rows whose IsChanged is set. UpdateChangedSettingsLabelControl recomputes it
        /// and EnableSave reads it.
        /// </summary>
        private int changedSettings;

        /// <summary>
        /// Does the designer setup and starts with selection and Save disabled; the public
        /// constructor chains here before it wires up the bean.
        /// </summary>
        private DepositBonusSettingsForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);

            EnableSelection(false);

            // Stays empty until UpdateBonusInfo writes the selected row's payment system and
            // currency.
            bonusSettingLabelControl.Text = string.Empty;
            bonusSettingLabelControl.Font = new Font(bonusSettingLabelControl.Font, FontStyle.Bold);

            deletePersonalSettingsControl.UseResetButton();
            // The reset button and the delete check box of the shared control are routed to this
            // form's Reset and EnableSave logic.
            deletePersonalSettingsControl.Reset = Reset;
            deletePersonalSettingsControl.DeleteCheckChanged = DeletePersonalSettingsChanged;

            changedSettingsLabelControl.Visible = false;
        }

        public DepositBonusSettingsForm(AllDepositBonusSettingsBean bean) : this()
        {
            this.bean = bean;

            // Assign delegates
            bean.UpdateGUIAfterLoading                = UpdateGUIAfterLoading;
            bean.UpdateGuiAfterDepositSettingLoading  = UpdateGuiAfterDepositSettingLoading;
            bean.UpdateGUIAfterSaving                 = UpdateGUIAfterSaving;

            // Fill group-by combo-box
            var groupByList = new Dictionary<GroupType, string>
            {
                { GroupType.PaymentSystem , paymentSystemGridColumn.Caption },
                { GroupType.Currency      , currencyGridColumn.Caption       }
            };

            ComHelper.AddComboDictionaryItems(groupByList, groupByComboBoxEdit);

            // Deposit bonus setting controls
            bean.FirstBean.ImageList = imageCollection;
            // Both settings controls use the form's image collection, so their icons match the
            // glyphs in the grid.
            bean.NextBean.ImageList = imageCollection;

            // An edit in either control updates the selected row's flags and the changed count
            // through the same handler.
            bean.FirstBean.DepositBonusSettingsChanged = OnDepositBonusSettingsChanged;
            bean.NextBean.DepositBonusSettingsChanged = OnDepositBonusSettingsChanged;

            firstDepositBonusSettingsControl.Init(bean.FirstBean);
            nextDepositBonusSettingsControl.Init(bean.NextBean);

            // Init repository items
            repositoryItems = new Dictionary<RowIcon, RepositoryItem>();

            InitRepositoryItems();
        }

        /// <summary>
        /// Index 0 is the image keyed "specific.png" and index 1 the one keyed "changed.png" in the
        /// designer. Buttons.Clear removes the editor's default button, and the disabled glyph
        /// buttons only show an icon with a tooltip. The same specificEditorButton and
        /// unsavedEditorButton instances are reused in the combined editor.
        /// </summary>
        private void InitRepositoryItems()
        {
            EditorButton specificEditorButton = new EditorButton(ButtonPredefines.Glyph);
            specificEditorButton.Appearance.BackColor = Color.White;
            specificEditorButton.Enabled              = false;
            specificEditorButton.IsLeft               = true;
            specificEditorButton.Image                = imageCollection.Images[0];
            specificEditorButton.ToolTip              = Resources.SPECIFIC_SETTINGS_TOOLTIP;

            EditorButton unsavedEditorButton = new EditorButton(ButtonPredefines.Glyph);
            unsavedEditorButton.Appearance.BackColor = Color.White;
            unsavedEditorButton.Enabled              = false;
            unsavedEditorButton.Image                = imageCollection.Images[1];
            unsavedEditorButton.ToolTip              = Resources.UNSAVED_SETTINGS_TOOLTIP;

            repositoryItems.Add(RowIcon.NoIcon, new RepositoryItemTextEdit());

            var buttonEdit = new RepositoryItemCustomButtonEdit();
            buttonEdit.Buttons.Clear();
            buttonEdit.Buttons.Add(specificEditorButton);
            repositoryItems.Add(RowIcon.Specific, buttonEdit);

            buttonEdit = new RepositoryItemCustomButtonEdit();
            buttonEdit.Buttons.Clear();
            buttonEdit.Buttons.Add(unsavedEditorButton);
            repositoryItems.Add(RowIcon.Changed, buttonEdit);

            buttonEdit = new RepositoryItemCustomButtonEdit();
            buttonEdit.Buttons.Clear();
            buttonEdit.Buttons.Add(specificEditorButton);
            buttonEdit.Buttons.Add(unsavedEditorButton);
            repositoryItems.Add(RowIcon.Specific | RowIcon.Changed, buttonEdit);
        }

        /// <summary>
        /// On success this binds the grid and focuses the bean's selected row, but selection stays
        /// disabled. Because gridControl is still disabled, the FocusedRowChanged fired by
        /// SelectGroup returns early and does not start another load. When loading fails, nothing
        /// happens.
        /// </summary>
        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    // Set the grid data source
                    gridControl.DataSource = bean.Settings;
                    
                    // Focus the selected setting row
                    SelectGroup(bean.SelectedSettingRow);

                    // Display bonus setting for the selected deposit bonus setting row
                    UpdateBonusInfo();
                }
            }));

        }

        private void UpdateGuiAfterDepositSettingLoading(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                EnableSelection(true);
            }));

        }

        /// <summary>
        /// On success the form closes; on failure selection is unlocked so the user can fix values
        /// and save again.
        /// </summary>
        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSelection(true);
                }
            }));
        }

        /// <summary>
        /// Save needs the form to be enabled and some pending work. For example, enabled with the
        /// delete box unchecked and changedSettings 0 leaves Save disabled, while changedSettings 2
        /// or a checked delete box enables it.
        /// </summary>
        private void EnableSave(bool enabled)
        {
            saveSimpleButton.Enabled = enabled && (deletePersonalSettingsControl.DeletePersonalSettings || changedSettings > 0);
        }

        private void EnableSelection(bool enabled)
        {
            gridControl.Enabled                   = enabled;
            groupByComboBoxEdit.Enabled           = enabled;

            firstDepositBonusSettingsControl.Enabled = enabled;
            nextDepositBonusSettingsControl.Enabled  = enabled;

            deletePersonalSettingsControl.Enabled = enabled;

            EnableSave(enabled);
        }

        /// <summary>
        /// A null PlayerLogin means common settings, and only then is the option to delete personal
        /// settings shown.
        /// </summary>
        private void DepositBonusSettingsForm_Load(object sender, EventArgs e)
        {
            string playerLogin = bean.PlayerLogin;
            if (playerLogin != null)
            {
                deletePersonalSettingsControl.ShowDeleteCheckEdit(false);
                Text = string.Format("Deposit bonus settings for player {0}", playerLogin);
            }
            else
            {
                deletePersonalSettingsControl.ShowDeleteCheckEdit(true);
                Text = "Common deposit bonus settings";
            }
        }

        /// <summary>
        /// GroupIndex -1 removes a column's grouping; that column then gets an ascending sort so
        /// rows inside each group stay ordered.
        /// </summary>
        private void paymentSystmesComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (groupByComboBoxEdit.SelectedIndex == 0)
            {
                paymentSystemGridColumn.GroupIndex = 0;

                currencyGridColumn.GroupIndex = -1;
                currencyGridColumn.SortOrder  = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            else
            {
                currencyGridColumn.GroupIndex = 0;

                paymentSystemGridColumn.GroupIndex = -1;
                paymentSystemGridColumn.SortOrder  = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }

        /// <summary>
        /// Reads bean.SelectedSettingRow without a null check, so a row must already be selected.
        /// </summary>
        private void UpdateBonusInfo()
        {
            AllDepositBonusSettingsBean.DepositBonusSettingRow selectedSettingRow = bean.SelectedSettingRow;
            bonusSettingLabelControl.Text = string.Format("Settings for {0} ({1})", selectedSettingRow.PaymentSystem,
                                                                                    selectedSettingRow.CurrencyCode);
        }

        /// <summary>
        /// Calls Save on both controls even when the first fails, and returns true only when
        /// neither fails.
        /// </summary>
        private bool SaveDepositBonusSettingsControls()
        {
            int incorrect = 0;

            if (!firstDepositBonusSettingsControl.Save())
            {
                incorrect++;
            }

            if (!nextDepositBonusSettingsControl.Save())
            {
                incorrect++;
            }

            return incorrect <= 0;
        }

        /// <summary>
        /// Returns early while the grid is disabled, so focus changes made from code during loading
        /// do not trigger a selection.
        /// </summary>
        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (!gridControl.Enabled)
            {
                return;
            }

            var selectedSettingRow = (AllDepositBonusSettingsBean.DepositBonusSettingRow)gridView.GetFocusedRow();

            // A group row is not a setting, so SelectGroup moves focus using what GetFocusedRow
            // returned and no load starts.
            if (gridView.IsGroupRow(e.FocusedRowHandle))
            {
                SelectGroup(selectedSettingRow);
                return;
            }

            bean.SelectedSettingRow = selectedSettingRow;

            UpdateBonusInfo();

            // Selection is locked before the bean loads the new row;
            // UpdateGuiAfterDepositSettingLoading unlocks it.
            EnableSelection(false);

            // Save the displayed controls data
            SaveDepositBonusSettingsControls();

            if (bean.SelectSettings != null)
            {
                bean.SelectSettings();
            }
        }

        /// <summary>
        /// Turns a list position into a grid row handle, because grouping and sorting make the two
        /// differ. For example, list index 3 can sit at a different visible row when grouped by
        /// currency.
        /// </summary>
        private void SelectGroup(AllDepositBonusSettingsBean.DepositBonusSettingRow group)
        {
            int rowHandle = gridView.GetRowHandle(bean.Settings.IndexOf(group));
            gridView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// If either control fails to save, the method returns and leaves the form enabled;
        /// otherwise it stays locked until UpdateGUIAfterSaving runs.
        /// </summary>
        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // Save the displayed controls data to the selected setting row

            if (!SaveDepositBonusSettingsControls())
            {
                return;
            }

            bean.DeletePersonalSettingsForAllUsers = deletePersonalSettingsControl.DeletePersonalSettings;

            EnableSelection(false);

            if (bean.Save != null)
            {
                bean.Save();
            }
        }

        /// <summary>
        /// Called from the reset button. After the bean's Reset, the grid is refreshed and the
        /// changed count is recomputed so the icons and label match.
        /// </summary>
        private void Reset()
        {
            EnableSelection(false);

            if (bean.Reset != null)
            {
                bean.Reset();
            }

            gridControl.RefreshDataSource();

            UpdateChangedSettingsLabelControl();
        }

        private void DeletePersonalSettingsChanged()
        {
            EnableSave(true);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the icon key from the row flags. For example, IsSpecific true and IsChanged false
        /// gives Specific, which is the editor with only the specific glyph.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            var row = (AllDepositBonusSettingsBean.DepositBonusSettingRow) gridView.GetRow(e.RowHandle);
            if (row == null)
            {
                return;
            }

            var icon = RowIcon.NoIcon;

            icon |= row.IsSpecific ? RowIcon.Specific : RowIcon.NoIcon;
            icon |= row.IsChanged ? RowIcon.Changed : RowIcon.NoIcon;

            e.RepositoryItem = repositoryItems[icon];
        }

        /// <summary>
        /// Changed rows are drawn bold. The colour is applied only to unselected rows, so selected
        /// rows keep the selection colours.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var row = (AllDepositBonusSettingsBean.DepositBonusSettingRow)gridView.GetRow(e.RowHandle);
            if (row == null || !row.IsChanged)
            {
                return;
            }

            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            if (!gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = UserColors.getColorById(9);
            }
        }

        /// <summary>
        /// Copies the bean's current flags onto the selected row, because the two controls always
        /// edit that row.
        /// </summary>
        private void OnDepositBonusSettingsChanged()
        {
            bean.SelectedSettingRow.IsChanged  = bean.IsChanged;
            bean.SelectedSettingRow.IsSpecific = bean.IsSpecific;

            gridControl.RefreshDataSource();

            UpdateChangedSettingsLabelControl();
        }

        /// <summary>
        /// For example, with 3 rows of which 2 are changed, the label reads "2 setting(s) changed"
        /// and is shown; with 0 it is hidden.
        /// </summary>
        private void UpdateChangedSettingsLabelControl()
        {
            changedSettings = 0;
            foreach (var depositBonusSettingRow in bean.Settings)
            {
                if (depositBonusSettingRow.IsChanged)
                {
                    changedSettings++;
                }
            }

            changedSettingsLabelControl.Text = string.Format("{0} setting(s) changed", changedSettings);
            changedSettingsLabelControl.Visible = changedSettings > 0;

            EnableSave(true);
        }

        /// <summary>
        /// Form.Close() also reports UserClosing, so this runs after the Cancel button, the window
        /// close box and the Close in UpdateGUIAfterSaving.
        /// </summary>
        private void DepositBonusSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && bean.OnCancel != null)
            {
                bean.OnCancel();
            }
        }
    }
}
