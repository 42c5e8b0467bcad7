/*
 * Edits a bean's list of comp points levels: a grid lists the levels, and one shared set of
 * editors shows the focused level's names, image, obtain requirements, expiration and benefits.
 * Focusing a row copies that level into the editors and decides which layout rows are visible.
 * Leaving a row validates the editors and writes them back into the level, so the editors only
 * ever buffer the one level tracked in currentLevel. Save writes back the focused level, runs
 * cross-level checks on earn amounts and names, and then hands off to the bean. The bean reports
 * load and save results through callbacks wired in the public constructor, and saving stays
 * disabled until the load callback reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    internal class CompPointsLevelsForm : BaseForm
    {
        /// <summary>
        /// Owns the level list, lookups and callbacks; the form reads from it and invokes its Save,
        /// OnCancel and OpenLevelBenefitDetails delegates.
        /// </summary>
        private readonly CompPointsLevelsBean bean;
        /// <summary>
        /// Manages the picture editor, its delete button and its tooltip; it supplies the image and
        /// URL that UpdateLevel writes into a level.
        /// </summary>
        private readonly ImageHelper imageHelper;
        /// <summary>
        /// Level whose values the editors currently show; set on each focus change and null until
        /// the first row is focused, which the bonus and period handlers check for.
        /// </summary>
        private CompPointsLevel currentLevel;

        /// <summary>
        /// Holds the validation provider, error provider and tooltip controller, so Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn numberGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraEditors.GroupControl levelsListGroupControl;
        /// <summary>
        /// Blocks leaving a row or saving when a rule fails; hidden controls are not validated, so
        /// the obtain amount rule is skipped while its row is hidden for non-regular levels.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        /// <summary>
        /// Shows per-editor messages such as the maintain warning and the live earn amount error;
        /// messages set here do not affect dxValidationProvider.Validate.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.LabelControl recalculatedLabelControl;
        private DevExpress.XtraEditors.GroupControl levelDetailsGroupControl;
        private DevExpress.XtraEditors.LabelControl levelTypeLabelControl;
        private DevExpress.XtraEditors.LabelControl obtainRequirementsLabelControl;
        private DevExpress.XtraEditors.LabelControl obtainLabelControl;
        private DevExpress.XtraEditors.LabelControl obtainByAdminLabelControl;
        private DevExpress.XtraEditors.LabelControl obtainBySystemLabelControl;
        private DevExpress.XtraEditors.LabelControl obtainByConditionLabelControl;
        private DevExpress.XtraEditors.LabelControl obtainByBonusLabelControl;
        private System.Windows.Forms.FlowLayoutPanel obtainCompPointsFlowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit obtainCompPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl compPointsLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit periodsComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl maintainRequirementsLabelControl;
        private DevExpress.XtraEditors.PanelControl expireSeparatorPanelControl;
        private DevExpress.XtraEditors.LabelControl neverExprieLabelControl;
        private DevExpress.XtraEditors.SpinEdit expirationPeriodSpinEdit;
        private DevExpress.XtraEditors.ComboBoxEdit expirationPeriodComboBoxEdit;
        private System.Windows.Forms.FlowLayoutPanel maintainCompPointsFlowLayoutPanel;
        private DevExpress.XtraEditors.TextEdit maintainCompPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl obtainPeriodLabelControl;
        private DevExpress.XtraEditors.LabelControl benefitsLabelControl;
        private DevExpress.XtraEditors.PanelControl multiplierSeparatorPanelControl;
        private DevExpress.XtraEditors.CheckEdit earnedCompPointsCheckEdit;
        private DevExpress.XtraEditors.SpinEdit multiplierSpinEdit;
        private DevExpress.XtraEditors.LabelControl rewardPlayerLable;
        private BonusSettingsControl bonusSettingsControl;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpHyperlinkLabelControl;
        private System.Windows.Forms.FlowLayoutPanel expireTypeFlowLayoutPanel;
        private DevExpress.XtraEditors.ComboBoxEdit expireTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl levelExpierLabelControl;
        private DevExpress.XtraEditors.LabelControl afterObtainLabelControl;
        private DevExpress.XtraEditors.CheckEdit playerCanExtendCheckEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem earnCPLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem levelWillExpierLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem byEarningLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem separatorBeforeExpireLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem separatorAfterExpireLayoutControlItem;
        private System.Windows.Forms.FlowLayoutPanel earnedCPWillFlowLayoutPanel;
        private DevExpress.XtraLayout.LayoutControlItem earnedCPWillBeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem bonusLayoutControlItem;
        private System.Windows.Forms.FlowLayoutPanel issuedByFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel ifPlayerDoesntFulfillFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel automaticallyByFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel assignedByFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel playersCanObtainFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel obtainRequirementsFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel levelTypeLabelFlowLayoutPanel;
        private DevExpress.XtraLayout.LayoutControlItem levelTypeLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem obtainRequirementsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem playersCanObtainLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem assignedByLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem automaticallyByLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem ifPlayerDoesntFulfillLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem issuedByBonusLayoutControlItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel expirationRequirementsFlowLayoutPanel;
        private DevExpress.XtraLayout.LayoutControlItem expirationRequirementsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem levelWillNeverLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem benefitsLayoutControlItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private DevExpress.XtraLayout.LayoutControlItem playerCanExtendLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem rewardPlayerLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton addFromDiskSimpleButton;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraEditors.SimpleButton addFromUrlSimpleButton;
        private DevExpress.XtraEditors.SimpleButton deleteSimpleButton;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraTab.XtraTabControl localizationTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.FlowLayoutPanel expirationPeriodFlowLayoutPanel;
        private DevExpress.XtraLayout.LayoutControlItem inAfterLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton levelBenefitDetailsSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem levelBenefitDetailsControlItem;

        /// <summary>
        /// Designer-level setup shared by the public constructor; saving starts disabled, and the
        /// statistics button starts off and hidden until data has loaded and the level allows it.
        /// </summary>
        private CompPointsLevelsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            numberGridColumn.FieldName = nameof(CompPointsLevel.Priority);
            // The name column is unbound; its text comes from gridView_CustomUnboundColumnData,
            // not from this field name.
            nameGridColumn.FieldName = "Name";
            earnedCPWillBeLayoutControlItem.Visibility = LayoutVisibility.Always;
            EnableSaving(false);
            DevExpressControlHelper.SetTextEditMask(multiplierSpinEdit, LocalValidityMasks.Currency);
            // Only the obtain amount carries a rule here; name rules are added per language tab in
            // InitLocalizationTabControl.
            dxValidationProvider.SetValidationRule(obtainCompPointsTextEdit, new NullValidationRule());
            levelBenefitDetailsSimpleButton.Enabled = false;
            DevExpressControlHelper.ShowLayoutItem(levelBenefitDetailsControlItem, false);
        }

        /// <summary>
        /// Wires the bean's callbacks to this form before building the language tabs, which read
        /// bean.Languages; the image helper binds to controls that InitializeComponent created in
        /// the private constructor.
        /// </summary>
        public CompPointsLevelsForm(
            CompPointsLevelsBean bean,
            string serverUrl)
            : this()
        {
            this.bean = bean;
            bean.OnLoad = UpdateGUIAfterLoading;
            bean.OnSave = UpdateGUIAfterSaving;
            bean.AfterLoadData = AfterLoadData;
            imageHelper = new ImageHelper(pictureEdit, toolTipController, deleteSimpleButton, serverUrl);
            InitLocalizationTabControl();
        }

        /// <summary>
        /// The spin editor holds a decimal that is converted here; UpdateLevel writes it to the
        /// benefits only when the multiplier box is checked.
        /// </summary>
        private double Multiplier { get => Convert.ToDouble(multiplierSpinEdit.EditValue); set => multiplierSpinEdit.EditValue = value; }

        private int ExpirationPeriod { get => Convert.ToInt32(expirationPeriodSpinEdit.EditValue); set => expirationPeriodSpinEdit.EditValue = value; }

        /// <summary>
        /// The unboxing cast needs the editor to hold a boxed decimal, as the setter stores; a null
        /// value throws NullReferenceException and another numeric type throws
        /// InvalidCastException.
        /// </summary>
        private decimal ObtainCompPoints { get => (decimal)obtainCompPointsTextEdit.EditValue; set => obtainCompPointsTextEdit.EditValue = value; }

        private decimal MaintainCompPoints { get => (decimal)maintainCompPointsTextEdit.EditValue; set => maintainCompPointsTextEdit.EditValue = value; }

        private DatePeriod ExpirationPeriodType
        {
            // Keys come from the dictionary loaded into this combo in PlayerVIPLevelsForm_Load,
            // which leaves Era out.
            get => expirationPeriodComboBoxEdit.GetSelectedKey<DatePeriod>();
            set => ComboHelper.SelectItemByKey(value, expirationPeriodComboBoxEdit);
        }

        /// <summary>
        /// Read-only because the expire type combo is refilled per level in
        /// gridView_FocusedRowChanged, with the level's stored type selected.
        /// </summary>
        private BLBaseGUID ExpirationType => expireTypeComboBoxEdit.GetSelectedKey<BLBaseGUID>();

        private DatePeriod PeriodType
        {
            get => periodsComboBoxEdit.GetSelectedKey<DatePeriod>();
            set => ComboHelper.SelectItemByKey(value, periodsComboBoxEdit);
        }

        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
        }

        /// <summary>
        /// Save callback from the bean. Invoke runs the body on the form's UI thread, so the bean
        /// may call it from any thread; success closes the form, and failure re-enables the Save
        /// button that saveButton_Click disabled.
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
                    EnableSaving(true);
                }
            }));
        }

        /// <summary>
        /// Load callback. On success it binds the grid, focuses the level whose Id equals
        /// bean.SelectedLevelId, and enables Save and the statistics button; on failure Save stays
        /// off.
        /// </summary>
        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    gridControl.DataSource = bean.Levels;
                    // Walks row handles 0 to RowCount-1; with no matching Id the focus is left
                    // where binding put it. Setting FocusedRowHandle raises FocusedRowChanged,
                    // which fills the editors.
                    for (int i = 0; i < gridView.RowCount; i++)
                    {
                        if (((CompPointsLevel)gridView.GetRow(i)).Id.Equals(bean.SelectedLevelId))
                        {
                            gridView.FocusedRowHandle = i;
                            break;
                        }
                    }
                    EnableSaving(true);
                    levelBenefitDetailsSimpleButton.Enabled = true;
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

        /// <summary>
        /// Refreshes the bonus panel for the focused level once the bean reports that its data is
        /// loaded.
        /// </summary>
        private void AfterLoadData()
        {
            UpdateBonusControl();
        }

        /// <summary>
        /// One BonusSettingsBean is shared by all levels: each call repoints it at the current
        /// level's settings from BonusDictionary, keyed by level Id, then re-initialises the
        /// control, and UpdateLevel saves the control back before focus moves. The no-focus and
        /// default-level cases return early; a non-default level whose Id is missing makes the
        /// indexer throw KeyNotFoundException.
        /// </summary>
        private void UpdateBonusControl()
        {
            if (currentLevel == null || currentLevel.IsDefault)
            {
                return;
            }

            BonusSettingsBean bonusSettingsBean = bean.BonusSettingsBean;
            bonusSettingsBean.ReplaceBonusSettingsHack(bean.BonusDictionary[currentLevel.Id]);
            bonusSettingsControl.Init(bonusSettingsBean);
            bonusSettingsBean.OnLoad(bean.Loaded);
        }

        private void InitLocalizationTabControl()
        {
            // Drops the designer's placeholder pages before one page per bean language is added.
            localizationTabControl.TabPages.Clear(true);
            // A single rule instance is handed to every tab's name control.
            NameValidationRule nameValidationRule = new NameValidationRule(localizationTabControl);
            foreach (LanguageCode languageCode in bean.Languages)
            {
                CompPointsLevelLocalizedNameControl control = new CompPointsLevelLocalizedNameControl();
                control.SetNameValidationRule(dxValidationProvider, nameValidationRule);
                ContentTabPage<LanguageCode, CompPointsLevelLocalizedNameControl> page =
                    new ContentTabPage<LanguageCode, CompPointsLevelLocalizedNameControl>(languageCode, control)
                    {
                        Text = languageCode
                    };
                // Lets a name edit inside a tab notify its page.
                control.NameChanged = page.OnContentChanged;
                localizationTabControl.TabPages.Add(page);
                // The bean's default language tab starts selected; with no match the tab control's
                // own selection remains.
                if (languageCode.Equals(bean.DefaultLanguageCode))
                {
                    localizationTabControl.SelectedTabPage = page;
                }
            }
        }

        /// <summary>
        /// Copies every editor into level, the inverse of gridView_FocusedRowChanged; callers pass
        /// the level the editors were filled from. Names are read from all tabs at once, so edits
        /// in tabs not on screen are kept too.
        /// </summary>
        private void UpdateLevel(CompPointsLevel level)
        {
            List<CompPointsLevelName> names = localizationTabControl.TabPages
                .Cast<ContentTabPage<LanguageCode, CompPointsLevelLocalizedNameControl>>()
                .ToList()
                .Select(tabPage => new CompPointsLevelName(tabPage.Id, tabPage.Content.LevelName)
                {
                    Description = tabPage.Content.Description
                }).ToList();

            level.SetLevelNames(names);

            level.Image = imageHelper.GetImage();
            level.ImageUrl = imageHelper.ImageUrl;

            // An unchecked box stores null, which gridView_FocusedRowChanged reads back as 0 with
            // the box cleared.
            level.Benefits.CompPointsMultiplier = earnedCompPointsCheckEdit.Checked ? Multiplier : (double?)null;

            BLCompPointsLevelExpirations expirations = level.Expirations;

            // For non-manual levels, an Era period forces the Never expiration type, whatever the
            // expiration combo shows.
            expirations.Type = !level.Manual && PeriodType == DatePeriod.Era
                ? bean.LevelExpirationTypes.Never
                : ExpirationType;

            // Default levels keep their stored period and count; only the type above is written
            // for them.
            if (!level.IsDefault)
            {
                expirations.Period = ExpirationPeriodType;
                expirations.PeriodsNumber = ExpirationPeriod;

                // Requirements and bonus settings are written only for non-manual levels; manual
                // levels stop after the expiration period.
                if (!level.Manual)
                {
                    BLCompPointsLevelRequirements requirements = level.Requirements;
                    // Compares the editors with the level before overwriting it; any difference
                    // shows the recalculation notice, which this method never hides.
                    if (requirements.ObtainCompPoints.Value != ObtainCompPoints ||
                        requirements.MaintainCompPoints.Value != MaintainCompPoints ||
                        !requirements.Period.Equals(PeriodType))
                    {
                        recalculatedLabelControl.Visible = true;
                    }

                    // The wallet of the existing amount is kept; only the value changes.
                    requirements.ObtainCompPoints =
                        new Money(ObtainCompPoints, requirements.ObtainCompPoints.Wallet);
                    // Example: box checked, a non-Era period and 50 in the editor store 50; the
                    // Era period or an unchecked box stores zero whatever the editor holds.
                    requirements.MaintainCompPoints = playerCanExtendCheckEdit.Checked && PeriodType != DatePeriod.Era
                        ? new Money(MaintainCompPoints, requirements.MaintainCompPoints.Wallet)
                        : Money.ZERO;
                    requirements.Period = PeriodType;

                    // Flushes the shared bonus bean into the settings that UpdateBonusControl
                    // loaded for this level.
                    bonusSettingsControl.Save();
                }
            }
        }

        /// <summary>
        /// Picks the language for a level's display name: the bean's default language if the level
        /// has a non-empty name in it, else the first language found with a non-empty name.
        /// Example: default en, names en empty and de Gold gives de. ToDictionary throws on two
        /// names with the same language code, and First throws InvalidOperationException when every
        /// name is empty.
        /// </summary>
        private LanguageCode GetSelectedLevelDefaultLanguageCode(CompPointsLevel level)
        {
            Dictionary<LanguageCode, string> nameByLanguageCode =
                level.CompPointsLevelNames.ToDictionary(name => name.LanguageCode, name => name.Name);

            return nameByLanguageCode.Keys.Contains(bean.DefaultLanguageCode) &&
                   !string.IsNullOrEmpty(nameByLanguageCode[bean.DefaultLanguageCode])
                ? bean.DefaultLanguageCode
                : nameByLanguageCode.First(name => !string.IsNullOrEmpty(name.Value)).Key;
        }

        /// <summary>
        /// Fills both period combos from bean.PeriodNames in its enumeration order, which
        /// periodsComboBoxEdit_SelectedIndexChanged relies on when it indexes PeriodNames by
        /// SelectedIndex. Obtain combo items read "one " plus the lowercased name, except Era,
        /// which is shown bare.
        /// </summary>
        private void PlayerVIPLevelsForm_Load(object sender, EventArgs e)
        {
            ComboHelper.AddComboDictionaryItems(bean.PeriodNames
                .ToDictionary(period => period.Key,
                    period => period.Key == DatePeriod.Era
                        ? period.Value.ToLower()
                        : "one " + period.Value.ToLower()), periodsComboBoxEdit);

            ComboHelper.AddComboDictionaryItems(bean.PeriodNames
                .Where(period => period.Key != DatePeriod.Era)
                .ToDictionary(period => period.Key, period => period.Value.ToLower()), expirationPeriodComboBoxEdit);

            obtainCompPointsTextEdit.SetTextEditMask(LocalValidityMasks.SimpleCurrencyMask);
            maintainCompPointsTextEdit.SetTextEditMask(LocalValidityMasks.SimpleCurrencyMask);
        }

        /// <summary>
        /// Runs before focus leaves prevRow.RowHandle. The maintain check only shows a warning, and
        /// only a failed validation provider sets Allow to false, which keeps focus on the row. On
        /// success the editors are written into the row's level before FocusedRowChanged reloads
        /// them for the next row.
        /// </summary>
        private void gridView_BeforeLeaveRow(object sender, RowAllowEventArgs prevRow)
        {
            CompPointsLevel level = (CompPointsLevel)gridView.GetRow(prevRow.RowHandle);
            if (!level.IsDefault && !level.Manual)
            {
                ValidateMaintainCompPoints();
            }
            if (!dxValidationProvider.Validate())
            {
                prevRow.Allow = false;
                return;
            }
            UpdateLevel(level);
        }

        /// <summary>
        /// Example: obtain 100 and maintain 150 shows the warning, while maintain 100 clears it;
        /// both values are read from the editors, not the level.
        /// </summary>
        private void ValidateMaintainCompPoints()
        {
            if (MaintainCompPoints > ObtainCompPoints)
            {
                dxErrorProvider.SetError(maintainCompPointsTextEdit, Resources.MAINTAIN_LEVEL_COMP_POINTS_WARNING,
                    ErrorType.Warning);
            }
            else
            {
                dxErrorProvider.SetError(maintainCompPointsTextEdit, null);
            }
        }

        /// <summary>
        /// Reloads the editors from the new row. Visibility is set first, then requirement values
        /// for regular levels only, so for default or manual levels the hidden editors keep earlier
        /// values, which UpdateLevel does not write back for them.
        /// </summary>
        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs focusedRow)
        {
            currentLevel = (CompPointsLevel)gridView.GetRow(focusedRow.FocusedRowHandle);
            bool regular = currentLevel.IsRegular;
            SetItemsVisibility(regular);
            afterObtainLabelControl.Visible = !currentLevel.Manual;

            if (regular)
            {
                BLCompPointsLevelRequirements requirements = currentLevel.Requirements;

                PeriodType = requirements.Period;
                ObtainCompPoints = requirements.ObtainCompPoints.Value;
                MaintainCompPoints = requirements.MaintainCompPoints.Value;
                // The box is checked only for a stored maintain amount above zero; the zero that
                // UpdateLevel writes when extension is off leaves it cleared.
                playerCanExtendCheckEdit.Checked = requirements.MaintainCompPoints.Value > 0;
            }

            BLCompPointsLevelExpirations levelExpirations = currentLevel.Expirations;
            if (levelExpirations != null)
            {
                ExpirationPeriodType = levelExpirations.Period;
                // A stored count of 0 shows as 1, the spin editor's minimum value.
                ExpirationPeriod = levelExpirations.PeriodsNumber > 0
                    ? levelExpirations.PeriodsNumber
                    : 1;

                // Refills the expire type combo for this level and selects its stored type; manual
                // levels get no after-obtain-period entry.
                ComboHelper.AddComboDictionaryItems(PrepareExpirationTypesDictionary(), levelExpirations.Type, expireTypeComboBoxEdit);
            }

            double? multiplier = currentLevel.Benefits.CompPointsMultiplier;
            // A null multiplier shows as 0 with the box cleared.
            Multiplier = multiplier ?? 0;
            earnedCompPointsCheckEdit.Checked = multiplier != null;

            if (regular)
            {
                ValidateMaintainCompPoints();
            }

            // Repoints the shared bonus bean at the new level.
            UpdateBonusControl();

            maintainRequirementsLabelControl.ToolTip = GetExpirationToolTip();
        }

        /// <summary>
        /// Shows or hides layout rows for currentLevel inside one BeginUpdate/EndUpdate batch, then
        /// loads its names, descriptions and image. Rows explaining how a level is obtained, and
        /// the benefits heading, follow IsDefault, while the requirement, reward and bonus rows
        /// follow the regular flag.
        /// </summary>
        private void SetItemsVisibility(bool regular)
        {
            layoutControl.BeginUpdate();
            // The label shows only for non-regular levels, and its text is chosen on IsDefault
            // alone.
            levelTypeLabelControl.Text = currentLevel.IsDefault ? "Default level" : "Manual level";
            levelTypeLabelLayoutControlItem.Visibility = regular ? LayoutVisibility.Never : LayoutVisibility.Always;
            obtainRequirementsLayoutControlItem.Visibility = regular ? LayoutVisibility.Always : LayoutVisibility.Never;
            playersCanObtainLayoutControlItem.Visibility =
                !currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            assignedByLayoutControlItem.Visibility =
                !currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            automaticallyByLayoutControlItem.Visibility =
                currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            ifPlayerDoesntFulfillLayoutControlItem.Visibility =
                currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            issuedByBonusLayoutControlItem.Visibility =
                !currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            earnCPLayoutControlItem.Visibility = regular ? LayoutVisibility.Always : LayoutVisibility.Never;
            UpdateExpirationVisibility();
            separatorBeforeExpireLayoutControlItem.Visibility = currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            separatorAfterExpireLayoutControlItem.Visibility = currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            levelWillNeverLayoutControlItem.Visibility = currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            // Reads the level's stored expiration type, because the expire type combo is refilled
            // only after this method returns in gridView_FocusedRowChanged.
            bool specificDate = currentLevel.Expirations.Type.Equals(bean.LevelExpirationTypes.InSpecificDate);
            UpdateSpecificDateVisibility(specificDate);

            benefitsLayoutControlItem.Visibility =
                !currentLevel.IsDefault ? LayoutVisibility.Always : LayoutVisibility.Never;
            rewardPlayerLayoutControlItem.Visibility = regular ? LayoutVisibility.Always : LayoutVisibility.Never;
            bonusLayoutControlItem.Visibility = regular ? LayoutVisibility.Always : LayoutVisibility.Never;

            LanguageCode defaultLanguageCode = GetSelectedLevelDefaultLanguageCode(currentLevel);
            foreach (ContentTabPage<LanguageCode, CompPointsLevelLocalizedNameControl> tabPage in localizationTabControl.TabPages
                .Cast<ContentTabPage<LanguageCode, CompPointsLevelLocalizedNameControl>>())
            {
                // Selects the tab for the level's display language, computed once above; with no
                // bean default language the current tab stays selected.
                if (bean.DefaultLanguageCode != null && tabPage.Id.Equals(defaultLanguageCode))
                {
                    localizationTabControl.SelectedTabPage = tabPage;
                }

                // A language with no entry on the level gets a null name and description, clearing
                // text left from the previous level.
                tabPage.Content.LevelName = currentLevel.CompPointsLevelNames
                    .FirstOrDefault(level => level.LanguageCode.Equals(tabPage.Id))?.Name;
                tabPage.Content.Description = currentLevel.CompPointsLevelNames
                    .FirstOrDefault(level => level.LanguageCode.Equals(tabPage.Id))?.Description;
            }

            imageHelper.InitImage(currentLevel.Image, currentLevel.ImageUrl);

            // The statistics row keeps its constructor-hidden state unless the bean enables the
            // feature; then it follows the regular flag.
            if (bean.LevelBenefitDetailsEnabled)
            {
                DevExpressControlHelper.ShowLayoutItem(levelBenefitDetailsControlItem, regular);
            }
            layoutControl.EndUpdate();
        }

        /// <summary>
        /// Shows the expiration heading and type rows for manual levels, and for regular levels
        /// unless the obtain period is Era; default levels never get them. PeriodType is read from
        /// the combo, not from the level.
        /// </summary>
        private void UpdateExpirationVisibility()
        {
            LayoutVisibility visibility = currentLevel.Manual ||
                                          currentLevel.IsRegular && PeriodType != DatePeriod.Era
                ? LayoutVisibility.Always
                : LayoutVisibility.Never;
            expirationRequirementsLayoutControlItem.Visibility = visibility;
            levelWillExpierLayoutControlItem.Visibility = visibility;
        }

        /// <summary>
        /// The period count and extension rows appear only for the specific-period expiration type,
        /// and for regular levels only with a non-Era period. The count row also shows for manual
        /// levels, but the extension
        /// rows only for regular ones.
        /// </summary>
        private void UpdateSpecificDateVisibility(bool isSpecificDate)
        {
            // True only for a regular level on the Era period, which hides all three rows whatever
            // the expiration type.
            bool nonPeriod = currentLevel.IsRegular && PeriodType == DatePeriod.Era;
            bool regular = currentLevel.IsRegular;

            inAfterLayoutControlItem.Visibility = isSpecificDate && !nonPeriod && !currentLevel.IsDefault
                ? LayoutVisibility.Always
                : LayoutVisibility.Never;

            playerCanExtendLayoutControlItem.Visibility =
                isSpecificDate && !nonPeriod && regular
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
            byEarningLayoutControlItem.Visibility =
                isSpecificDate && !nonPeriod && regular
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
        }

        /// <summary>
        /// Builds the expire type choices for currentLevel; the combo is Sorted, so the user sees
        /// them in alphabetical order, not insertion order.
        /// </summary>
        private Dictionary<BLBaseGUID, string> PrepareExpirationTypesDictionary()
        {
            Dictionary<BLBaseGUID, string> dictionary = new Dictionary<BLBaseGUID, string>
            {
                {bean.LevelExpirationTypes.Never, "never"}
            };
            // Manual levels are not offered the after-obtain-period type.
            if (!currentLevel.Manual)
            {
                dictionary.Add(bean.LevelExpirationTypes.AfterObtainPeriod, "after obtain period");
            }

            dictionary.Add(bean.LevelExpirationTypes.InSpecificDate, "in specified period");
            return dictionary;
        }

        /// <summary>
        /// Tooltip for the expiration heading: two rules give a fixed text, and any other rule
        /// value gives a text that depends on whether the level is manual.
        /// </summary>
        private string GetExpirationToolTip()
        {
            switch (bean.DowngradeLevelRule)
            {
                case DowngradeLevelRule.ToDefaultLevel:
                    return "In case of expiration, player will be assigned default level";
                case DowngradeLevelRule.ToObtainedLevel:
                    return "In case of expiration, player will be assigned nearest obtained level";
                default:
                    return currentLevel.Manual
                        ? "In case of expiration, player will be assigned nearest obtained level"
                        : "In case of expiration, player will be assigned previous level";
            }
        }

        /// <summary>
        /// Steps run in order: return while an image is still loading, validate the focused level's
        /// editors, write them into that level, check earn amounts across all levels, then check
        /// names. Each failure returns with Save still enabled; only when all pass is Save
        /// disabled, until UpdateGUIAfterSaving re-enables it or closes the form.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (imageHelper.ImageIsLoading)
            {
                return;
            }
            CompPointsLevel level = (CompPointsLevel)gridView.GetFocusedRow();
            if (!level.IsDefault && !level.Manual)
            {
                ValidateMaintainCompPoints();
            }
            if (!dxValidationProvider.Validate())
            {
                return;
            }

            // Must come before the cross-level checks, which read bean.Levels and would otherwise
            // miss edits to the focused level.
            UpdateLevel(level);

            List<string> errors = IsValidLevelEarnComPoints().ToList();
            if (errors.Any())
            {
                MessageHelper.ShowErrorMessage(string.Join("\n", errors));
                return;
            }

            errors = IsValidLevelNames().ToList();
            if (errors.Any())
            {
                MessageHelper.ShowErrorMessage(string.Join("\n", errors));
                return;
            }

            EnableSaving(false);
            bean.Save?.Invoke();
        }

        /// <summary>
        /// Counts distinct display names, each taken in that level's own display language; fewer
        /// distinct names than levels yields one message. Example: Gold, Gold and Silver give 2
        /// distinct for 3 levels. The default string comparison is case-sensitive, so Gold and gold
        /// count as different.
        /// </summary>
        private IEnumerable<string> IsValidLevelNames()
        {
            int count = bean.Levels
                .Select(level => level.CompPointsLevelNames.First(name => name.LanguageCode.Equals(GetSelectedLevelDefaultLanguageCode(level))).Name)
                .ToList()
                .Distinct()
                .Count();

            if (bean.Levels.Count != count)
            {
                yield return "Levels has duplicate names";
            }
        }

        /// <summary>
        /// Compares only neighbouring pairs in bean.Levels order where both are non-default and
        /// non-manual, so two regular levels separated by a manual or default one are not compared.
        /// Example: earns of 100 then 80 give a message naming the second level; 100 then 100
        /// passes.
        /// </summary>
        private IEnumerable<string> IsValidLevelEarnComPoints()
        {
            List<CompPointsLevel> levels = bean.Levels.ToList();
            for (int index = 1; index < levels.Count; index++)
            {
                CompPointsLevel level = levels[index];
                if (!level.IsDefault && !level.Manual)
                {
                    int prevIndex = index - 1;
                    CompPointsLevel prevLevel = levels[prevIndex];
                    if (!prevLevel.IsDefault && !prevLevel.Manual)
                    {
                        Money currentEarn = level.Requirements.ObtainCompPoints;
                        Money prevEarn = prevLevel.Requirements.ObtainCompPoints;
                        if (currentEarn < prevEarn)
                        {
                            string levelName = level.CompPointsLevelNames.First(caption => caption.LanguageCode.Equals(GetSelectedLevelDefaultLanguageCode(level))).Name;
                            string message =
                                $"{levelName} level earn CP amount must be equal or greater than {prevEarn} (earn CP amount of previous level)";
                            yield return message;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Live form of the neighbour check for the focused level, using the editor value instead
        /// of the stored one. Priority is used as the index into bean.Levels, so priority 3 is
        /// compared with levels[2].
        /// </summary>
        private void ValidateCurrentLevelEarnComPoint()
        {
            int currentIndex = currentLevel.Priority;
            int prevIndex = currentIndex - 1;
            List<CompPointsLevel> levels = bean.Levels.ToList();
            CompPointsLevel current = levels[currentIndex];
            if (current.IsDefault || current.Manual)
            {
                dxErrorProvider.SetError(obtainCompPointsTextEdit, null);
                return;
            }

            CompPointsLevel prevLevel = levels[prevIndex];
            if (prevLevel.IsDefault || prevLevel.Manual)
            {
                dxErrorProvider.SetError(obtainCompPointsTextEdit, null);
                return;
            }

            decimal currentEarn = ObtainCompPoints;
            decimal prevEarn = prevLevel.Requirements.ObtainCompPoints.Value;
            string error = currentEarn < prevEarn
                ? $"Earn CP amount must be equal or greater than {prevEarn} (earn CP amount of previous level)"
                : null;
            dxErrorProvider.SetError(obtainCompPointsTextEdit, error);
        }

        /// <summary>
        /// Tells the bean the edit was cancelled, then closes; values already written into levels
        /// are not reverted here.
        /// </summary>
        private  void cancelButton_Click(object sender, EventArgs e)
        {
            bean.OnCancel?.Invoke();
            Close();
        }

        /// <summary>
        /// Sorts the priority column with non-manual levels first, since false compares below true,
        /// then by Priority. Example: a manual level with priority 0 still follows a non-manual
        /// level with priority 5.
        /// </summary>
        private void gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (!e.Column.Equals(numberGridColumn))
            {
                return;
            }
            CompPointsLevel level1 = (CompPointsLevel)e.RowObject1;
            CompPointsLevel level2 = (CompPointsLevel)e.RowObject2;
            int manualCompResult = level1.Manual.CompareTo(level2.Manual);
            e.Result = manualCompResult != 0
                ? manualCompResult
                : level1.Priority.CompareTo(level2.Priority);
            e.Handled = true;
        }

        /// <summary>
        /// Manual levels show a blank priority cell.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (!e.Column.Equals(numberGridColumn))
            {
                return;
            }
            if (((CompPointsLevel)gridView.GetRow(e.RowHandle)).Manual)
            {
                e.DisplayText = string.Empty;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes the sort arrow from the priority header and recomputes the header bounds; the
        /// loop stops right after the removal, so the changed collection is not enumerated further.
        /// </summary>
        private void gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (!e.Column.Equals(numberGridColumn))
            {
                return;
            }
            foreach (DrawElementInfo element in e.Info.InnerElements)
            {
                if (element.ElementInfo is SortedShapeObjectInfoArgs)
                {
                    e.Info.InnerElements.Remove(element);
                    e.Painter.CalcObjectBounds(e.Info);
                    break;
                }
            }
        }

        /// <summary>
        /// Example: a period named Quarter gives "CP during every next quarter till level expired".
        /// Before any row is focused only this text changes; afterwards the expiration rows are
        /// recomputed for the newly chosen period.
        /// </summary>
        private void periodsComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = bean.PeriodNames.ElementAt(periodsComboBoxEdit.SelectedIndex);
            var periodName = selected.Value.ToLower();
            obtainPeriodLabelControl.Text = "CP during every next " + periodName + " till level expired";
            if (currentLevel == null)
            {
                return;
            }
            UpdateExpirationVisibility();
            bool specificDate = bean.LevelExpirationTypes.InSpecificDate.Equals(ExpirationType);
            UpdateSpecificDateVisibility(specificDate);
        }

        /// <summary>
        /// UpdateLevel ignores the multiplier value while the box is unchecked.
        /// </summary>
        private void earnedCompPointsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            multiplierSpinEdit.Enabled = earnedCompPointsCheckEdit.Checked;
        }

        /// <summary>
        /// Re-checks the earn amount against the previous level on every edit.
        /// </summary>
        private void obtainCompPointsTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            ValidateCurrentLevelEarnComPoint();
        }

        private void helpHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
            WebDocPages.DOCS_URL_VIP_MANAGE_CP_LEVELS.Open(bean.WebDocPageUrl);
        }

        /// <summary>
        /// Only the specific-period rows depend on the expire type; the period and level type are
        /// read again inside.
        /// </summary>
        private void expireTypeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool specificDate = bean.LevelExpirationTypes.InSpecificDate.Equals(ExpirationType);

            UpdateSpecificDateVisibility(specificDate);
        }

        /// <summary>
        /// While the box is unchecked, UpdateLevel stores zero instead of the editor value.
        /// </summary>
        private void playerCanExtendCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            maintainCompPointsTextEdit.Enabled = playerCanExtendCheckEdit.Checked;
        }

        private void maintainCompPointsTextEdit_Leave(object sender, EventArgs e)
        {
            CheckChanges();
        }

        private void obtainCompPointsTextEdit_Leave(object sender, EventArgs e)
        {
            CheckChanges();
        }

        private void periodsComboBoxEdit_Leave(object sender, EventArgs e)
        {
            CheckChanges();
        }

        /// <summary>
        /// Shows the recalculation notice if the obtain, maintain or period editor differs from the
        /// level's DefaultRequirements, or if any other level reports IsChanged; unlike
        /// UpdateLevel, it can also hide the notice.
        /// </summary>
        private void CheckChanges()
        {
            bool obtainCompPointsChanged = ObtainCompPoints != currentLevel.DefaultRequirements.ObtainCompPoints.Value;
            bool periodChanged = !PeriodType.Equals(currentLevel.DefaultRequirements.Period);
            bool maintainCompPointsChanged =
                MaintainCompPoints != currentLevel.DefaultRequirements.MaintainCompPoints.Value;
            bool anyLevelChanged = bean.Levels.Where(level => !level.Id.Equals(currentLevel.Id)).Any(level => level.IsChanged());
            recalculatedLabelControl.Visible =
                anyLevelChanged || obtainCompPointsChanged || periodChanged || maintainCompPointsChanged;
        }

        private void addFromDiskSimpleButton_Click(object sender, EventArgs e)
        {
            imageHelper.AddImageFromDisk();
        }

        private void addFromUrlSimpleButton_Click(object sender, EventArgs e)
        {
            imageHelper.AddImageFromUrl(this);
        }

        private void deleteSimpleButton_Click(object sender, EventArgs e)
        {
            imageHelper.DeleteImage();
        }

        /// <summary>
        /// Fills the unbound name column with each level's display-language name.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!(e.Column.Equals(nameGridColumn) && e.Row is CompPointsLevel level))
            {
                return;
            }
            e.Value = GetDefaultLevelName(level);
        }

        /// <summary>
        /// Throws, as GetSelectedLevelDefaultLanguageCode does, when a level has no non-empty name.
        /// </summary>
        private string GetDefaultLevelName(CompPointsLevel level)
        {
            return level.CompPointsLevelNames.First(caption => caption.LanguageCode.Equals(GetSelectedLevelDefaultLanguageCode(level))).Name;
        }

        /// <summary>
        /// Passes the focused level's display name and Id to the bean's handler; nothing happens
        /// when the bean has none.
        /// </summary>
        private void levelBenefitDetailsSimpleButton_Click(object sender, EventArgs e)
        {
            bean.OpenLevelBenefitDetails?.Invoke(GetDefaultLevelName(currentLevel), currentLevel.Id);
        }

        /// <summary>
        /// Releases the components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: most layout items start hidden and are shown per level by
        /// SetItemsVisibility, and the grid, editor and button event handlers used above are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            levelsListGroupControl = new DevExpress.XtraEditors.GroupControl();
            gridControl = new DevExpress.XtraGrid.GridControl();
            gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            numberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            saveButton = new DevExpress.XtraEditors.SimpleButton();
            dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(components);
            dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            recalculatedLabelControl = new DevExpress.XtraEditors.LabelControl();
            levelTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            levelBenefitDetailsSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            expirationPeriodFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            expirationPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            expirationPeriodComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            afterObtainLabelControl = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            rewardPlayerLable = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            playerCanExtendCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            maintainCompPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            obtainPeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            benefitsLabelControl = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            neverExprieLabelControl = new DevExpress.XtraEditors.LabelControl();
            expirationRequirementsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            maintainRequirementsLabelControl = new DevExpress.XtraEditors.LabelControl();
            issuedByFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            obtainByBonusLabelControl = new DevExpress.XtraEditors.LabelControl();
            ifPlayerDoesntFulfillFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            obtainByConditionLabelControl = new DevExpress.XtraEditors.LabelControl();
            automaticallyByFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            obtainBySystemLabelControl = new DevExpress.XtraEditors.LabelControl();
            assignedByFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            obtainByAdminLabelControl = new DevExpress.XtraEditors.LabelControl();
            playersCanObtainFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            obtainLabelControl = new DevExpress.XtraEditors.LabelControl();
            obtainRequirementsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            obtainRequirementsLabelControl = new DevExpress.XtraEditors.LabelControl();
            levelTypeLabelFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            multiplierSeparatorPanelControl = new DevExpress.XtraEditors.PanelControl();
            bonusSettingsControl = new BonusSettingsControl();
            earnedCPWillFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            earnedCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            multiplierSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            expireSeparatorPanelControl = new DevExpress.XtraEditors.PanelControl();
            maintainCompPointsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            expireTypeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            levelExpierLabelControl = new DevExpress.XtraEditors.LabelControl();
            expireTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            obtainCompPointsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            obtainCompPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            compPointsLabelControl = new DevExpress.XtraEditors.LabelControl();
            periodsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            earnCPLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            levelWillExpierLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            byEarningLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            earnedCPWillBeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            bonusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            levelTypeLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            obtainRequirementsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            playersCanObtainLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            assignedByLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            automaticallyByLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ifPlayerDoesntFulfillLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            issuedByBonusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            expirationRequirementsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            levelWillNeverLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            benefitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            playerCanExtendLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            rewardPlayerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            separatorBeforeExpireLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            separatorAfterExpireLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            inAfterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            levelBenefitDetailsControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            levelDetailsGroupControl = new DevExpress.XtraEditors.GroupControl();
            panelControl = new DevExpress.XtraEditors.PanelControl();
            localizationTabControl = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            addFromDiskSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            addFromUrlSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            deleteSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            helpHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            ((System.ComponentModel.ISupportInitialize)levelsListGroupControl).BeginInit();
            levelsListGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            expirationPeriodFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)expirationPeriodSpinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)expirationPeriodComboBoxEdit.Properties).BeginInit();
            flowLayoutPanel5.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)playerCanExtendCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)maintainCompPointsTextEdit.Properties).BeginInit();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            expirationRequirementsFlowLayoutPanel.SuspendLayout();
            issuedByFlowLayoutPanel.SuspendLayout();
            ifPlayerDoesntFulfillFlowLayoutPanel.SuspendLayout();
            automaticallyByFlowLayoutPanel.SuspendLayout();
            assignedByFlowLayoutPanel.SuspendLayout();
            playersCanObtainFlowLayoutPanel.SuspendLayout();
            obtainRequirementsFlowLayoutPanel.SuspendLayout();
            levelTypeLabelFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)multiplierSeparatorPanelControl).BeginInit();
            earnedCPWillFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)earnedCompPointsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)multiplierSpinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)expireSeparatorPanelControl).BeginInit();
            expireTypeFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)expireTypeComboBoxEdit.Properties).BeginInit();
            obtainCompPointsFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)obtainCompPointsTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)periodsComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)earnCPLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelWillExpierLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)byEarningLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)earnedCPWillBeLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bonusLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelTypeLabelLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)obtainRequirementsLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)playersCanObtainLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)assignedByLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)automaticallyByLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ifPlayerDoesntFulfillLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)issuedByBonusLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)expirationRequirementsLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelWillNeverLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)benefitsLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)playerCanExtendLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rewardPlayerLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorBeforeExpireLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorAfterExpireLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inAfterLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelBenefitDetailsControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelDetailsGroupControl).BeginInit();
            levelDetailsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl).BeginInit();
            panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)localizationTabControl).BeginInit();
            localizationTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // levelsListGroupControl
            // 
            levelsListGroupControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            levelsListGroupControl.Controls.Add(gridControl);
            levelsListGroupControl.Location = new System.Drawing.Point(8, 8);
            levelsListGroupControl.Name = "levelsListGroupControl";
            levelsListGroupControl.Size = new System.Drawing.Size(146, 513);
            levelsListGroupControl.TabIndex = 0;
            levelsListGroupControl.Text = "Levels list";
            // 
            // gridControl
            // 
            gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(2, 23);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(142, 488);
            gridControl.TabIndex = 0;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            // 
            // gridView
            // 
            gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(232, 238, 241);
            gridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            gridView.Appearance.Row.Options.UseBackColor = true;
            gridView.Appearance.Row.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { numberGridColumn, nameGridColumn });
            gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView.GridControl = gridControl;
            gridView.Name = "gridView";
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(numberGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gridView_CustomDrawColumnHeader);
            gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
            gridView.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gridView_BeforeLeaveRow);
            gridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(gridView_CustomColumnSort);
            gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
            // 
            // numberGridColumn
            // 
            numberGridColumn.Caption = "Priority";
            numberGridColumn.Name = "numberGridColumn";
            numberGridColumn.OptionsColumn.AllowEdit = false;
            numberGridColumn.OptionsColumn.AllowSize = false;
            numberGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            numberGridColumn.OptionsColumn.FixedWidth = true;
            numberGridColumn.OptionsColumn.ReadOnly = true;
            numberGridColumn.OptionsFilter.AllowAutoFilter = false;
            numberGridColumn.OptionsFilter.AllowFilter = false;
            numberGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            numberGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            numberGridColumn.Visible = true;
            numberGridColumn.VisibleIndex = 0;
            numberGridColumn.Width = 47;
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.OptionsColumn.AllowEdit = false;
            nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            nameGridColumn.OptionsColumn.ReadOnly = true;
            nameGridColumn.OptionsFilter.AllowAutoFilter = false;
            nameGridColumn.OptionsFilter.AllowFilter = false;
            nameGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 1;
            nameGridColumn.Width = 131;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.Location = new System.Drawing.Point(610, 533);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Cancel";
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            // 
            // saveButton
            // 
            saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            saveButton.Location = new System.Drawing.Point(532, 533);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(75, 23);
            saveButton.TabIndex = 4;
            saveButton.Text = "Save";
            saveButton.Click += new System.EventHandler(saveButton_Click);
            // 
            // dxValidationProvider
            // 
            dxValidationProvider.ValidateHiddenControls = false;
            // 
            // dxErrorProvider
            // 
            dxErrorProvider.ContainerControl = this;
            // 
            // recalculatedLabelControl
            // 
            recalculatedLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            recalculatedLabelControl.Location = new System.Drawing.Point(368, 538);
            recalculatedLabelControl.Name = "recalculatedLabelControl";
            recalculatedLabelControl.Size = new System.Drawing.Size(158, 13);
            recalculatedLabelControl.TabIndex = 3;
            recalculatedLabelControl.Text = "Players levels will be recalculated";
            recalculatedLabelControl.Visible = false;
            // 
            // levelTypeLabelControl
            // 
            levelTypeLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            levelTypeLabelControl.Appearance.Options.UseFont = true;
            levelTypeLabelControl.Location = new System.Drawing.Point(3, 6);
            levelTypeLabelControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            levelTypeLabelControl.Name = "levelTypeLabelControl";
            levelTypeLabelControl.Size = new System.Drawing.Size(126, 13);
            levelTypeLabelControl.TabIndex = 0;
            levelTypeLabelControl.Text = "levelTypeLabelControl";
            // 
            // layoutControl
            // 
            layoutControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            layoutControl.Controls.Add(levelBenefitDetailsSimpleButton);
            layoutControl.Controls.Add(expirationPeriodFlowLayoutPanel);
            layoutControl.Controls.Add(flowLayoutPanel5);
            layoutControl.Controls.Add(flowLayoutPanel4);
            layoutControl.Controls.Add(flowLayoutPanel3);
            layoutControl.Controls.Add(flowLayoutPanel2);
            layoutControl.Controls.Add(expirationRequirementsFlowLayoutPanel);
            layoutControl.Controls.Add(issuedByFlowLayoutPanel);
            layoutControl.Controls.Add(ifPlayerDoesntFulfillFlowLayoutPanel);
            layoutControl.Controls.Add(automaticallyByFlowLayoutPanel);
            layoutControl.Controls.Add(assignedByFlowLayoutPanel);
            layoutControl.Controls.Add(playersCanObtainFlowLayoutPanel);
            layoutControl.Controls.Add(obtainRequirementsFlowLayoutPanel);
            layoutControl.Controls.Add(levelTypeLabelFlowLayoutPanel);
            layoutControl.Controls.Add(multiplierSeparatorPanelControl);
            layoutControl.Controls.Add(bonusSettingsControl);
            layoutControl.Controls.Add(earnedCPWillFlowLayoutPanel);
            layoutControl.Controls.Add(expireSeparatorPanelControl);
            layoutControl.Controls.Add(maintainCompPointsFlowLayoutPanel);
            layoutControl.Controls.Add(expireTypeFlowLayoutPanel);
            layoutControl.Controls.Add(obtainCompPointsFlowLayoutPanel);
            layoutControl.Location = new System.Drawing.Point(5, 138);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(858, 193, 650, 603);
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(525, 370);
            layoutControl.TabIndex = 18;
            layoutControl.Text = "layoutControl1";
            // 
            // levelBenefitDetailsSimpleButton
            // 
            levelBenefitDetailsSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            levelBenefitDetailsSimpleButton.Location = new System.Drawing.Point(411, 308);
            levelBenefitDetailsSimpleButton.Name = "levelBenefitDetailsSimpleButton";
            levelBenefitDetailsSimpleButton.Size = new System.Drawing.Size(95, 23);
            levelBenefitDetailsSimpleButton.StyleController = layoutControl;
            levelBenefitDetailsSimpleButton.TabIndex = 8;
            levelBenefitDetailsSimpleButton.Text = "Statistics";
            levelBenefitDetailsSimpleButton.Click += new System.EventHandler(levelBenefitDetailsSimpleButton_Click);
            // 
            // expirationPeriodFlowLayoutPanel
            // 
            expirationPeriodFlowLayoutPanel.Controls.Add(expirationPeriodSpinEdit);
            expirationPeriodFlowLayoutPanel.Controls.Add(expirationPeriodComboBoxEdit);
            expirationPeriodFlowLayoutPanel.Controls.Add(afterObtainLabelControl);
            expirationPeriodFlowLayoutPanel.Location = new System.Drawing.Point(212, 240);
            expirationPeriodFlowLayoutPanel.Name = "expirationPeriodFlowLayoutPanel";
            expirationPeriodFlowLayoutPanel.Size = new System.Drawing.Size(250, 20);
            expirationPeriodFlowLayoutPanel.TabIndex = 31;
            // 
            // expirationPeriodSpinEdit
            // 
            expirationPeriodSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            expirationPeriodSpinEdit.Location = new System.Drawing.Point(0, 0);
            expirationPeriodSpinEdit.Margin = new System.Windows.Forms.Padding(0);
            expirationPeriodSpinEdit.Name = "expirationPeriodSpinEdit";
            expirationPeriodSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            expirationPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            expirationPeriodSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            expirationPeriodSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            expirationPeriodSpinEdit.Properties.EditFormat.FormatString = "f0";
            expirationPeriodSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            expirationPeriodSpinEdit.Properties.IsFloatValue = false;
            expirationPeriodSpinEdit.Properties.Mask.EditMask = "f0";
            expirationPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            expirationPeriodSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            expirationPeriodSpinEdit.Size = new System.Drawing.Size(53, 20);
            expirationPeriodSpinEdit.TabIndex = 0;
            // 
            // expirationPeriodComboBoxEdit
            // 
            expirationPeriodComboBoxEdit.Location = new System.Drawing.Point(58, 0);
            expirationPeriodComboBoxEdit.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            expirationPeriodComboBoxEdit.Name = "expirationPeriodComboBoxEdit";
            expirationPeriodComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            expirationPeriodComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            expirationPeriodComboBoxEdit.Size = new System.Drawing.Size(67, 20);
            expirationPeriodComboBoxEdit.TabIndex = 1;
            // 
            // afterObtainLabelControl
            // 
            afterObtainLabelControl.Location = new System.Drawing.Point(130, 0);
            afterObtainLabelControl.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            afterObtainLabelControl.Name = "afterObtainLabelControl";
            afterObtainLabelControl.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            afterObtainLabelControl.Size = new System.Drawing.Size(116, 16);
            afterObtainLabelControl.TabIndex = 2;
            afterObtainLabelControl.Text = "after obtain period ends";
            // 
            // flowLayoutPanel5
            // 
            flowLayoutPanel5.Controls.Add(rewardPlayerLable);
            flowLayoutPanel5.Location = new System.Drawing.Point(0, 354);
            flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(1);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            flowLayoutPanel5.Size = new System.Drawing.Size(508, 20);
            flowLayoutPanel5.TabIndex = 30;
            // 
            // rewardPlayerLable
            // 
            rewardPlayerLable.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rewardPlayerLable.Location = new System.Drawing.Point(3, 3);
            rewardPlayerLable.Name = "rewardPlayerLable";
            rewardPlayerLable.Size = new System.Drawing.Size(149, 13);
            rewardPlayerLable.TabIndex = 0;
            rewardPlayerLable.Text = "Reward player on level earning";
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.Controls.Add(playerCanExtendCheckEdit);
            flowLayoutPanel4.Controls.Add(maintainCompPointsTextEdit);
            flowLayoutPanel4.Controls.Add(obtainPeriodLabelControl);
            flowLayoutPanel4.Location = new System.Drawing.Point(15, 262);
            flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(1);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new System.Drawing.Size(493, 22);
            flowLayoutPanel4.TabIndex = 29;
            // 
            // playerCanExtendCheckEdit
            // 
            playerCanExtendCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            playerCanExtendCheckEdit.EditValue = true;
            playerCanExtendCheckEdit.Location = new System.Drawing.Point(2, 2);
            playerCanExtendCheckEdit.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            playerCanExtendCheckEdit.Name = "playerCanExtendCheckEdit";
            playerCanExtendCheckEdit.Properties.AutoWidth = true;
            playerCanExtendCheckEdit.Properties.Caption = "Player can maintain level by earning";
            playerCanExtendCheckEdit.Size = new System.Drawing.Size(195, 20);
            playerCanExtendCheckEdit.TabIndex = 0;
            playerCanExtendCheckEdit.CheckedChanged += new System.EventHandler(playerCanExtendCheckEdit_CheckedChanged);
            // 
            // maintainCompPointsTextEdit
            // 
            maintainCompPointsTextEdit.Location = new System.Drawing.Point(197, 2);
            maintainCompPointsTextEdit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            maintainCompPointsTextEdit.Name = "maintainCompPointsTextEdit";
            maintainCompPointsTextEdit.Size = new System.Drawing.Size(72, 20);
            maintainCompPointsTextEdit.TabIndex = 1;
            maintainCompPointsTextEdit.Leave += new System.EventHandler(maintainCompPointsTextEdit_Leave);
            // 
            // obtainPeriodLabelControl
            // 
            obtainPeriodLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            obtainPeriodLabelControl.Location = new System.Drawing.Point(272, 5);
            obtainPeriodLabelControl.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            obtainPeriodLabelControl.Name = "obtainPeriodLabelControl";
            obtainPeriodLabelControl.Size = new System.Drawing.Size(218, 13);
            obtainPeriodLabelControl.TabIndex = 2;
            obtainPeriodLabelControl.Text = "CP during every next quarter till level expired";
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Controls.Add(benefitsLabelControl);
            flowLayoutPanel3.Location = new System.Drawing.Point(0, 306);
            flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(1);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(409, 26);
            flowLayoutPanel3.TabIndex = 6;
            // 
            // benefitsLabelControl
            // 
            benefitsLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            benefitsLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            benefitsLabelControl.Appearance.Options.UseFont = true;
            benefitsLabelControl.Location = new System.Drawing.Point(3, 10);
            benefitsLabelControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            benefitsLabelControl.Name = "benefitsLabelControl";
            benefitsLabelControl.Size = new System.Drawing.Size(46, 13);
            benefitsLabelControl.TabIndex = 0;
            benefitsLabelControl.Text = "Benefits";
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(neverExprieLabelControl);
            flowLayoutPanel2.Location = new System.Drawing.Point(0, 207);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(508, 26);
            flowLayoutPanel2.TabIndex = 4;
            // 
            // neverExprieLabelControl
            // 
            neverExprieLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            neverExprieLabelControl.Location = new System.Drawing.Point(3, 6);
            neverExprieLabelControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            neverExprieLabelControl.Name = "neverExprieLabelControl";
            neverExprieLabelControl.Size = new System.Drawing.Size(106, 13);
            neverExprieLabelControl.TabIndex = 0;
            neverExprieLabelControl.Text = "Level will never expire";
            // 
            // expirationRequirementsFlowLayoutPanel
            // 
            expirationRequirementsFlowLayoutPanel.Controls.Add(maintainRequirementsLabelControl);
            expirationRequirementsFlowLayoutPanel.Location = new System.Drawing.Point(0, 174);
            expirationRequirementsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            expirationRequirementsFlowLayoutPanel.Name = "expirationRequirementsFlowLayoutPanel";
            expirationRequirementsFlowLayoutPanel.Size = new System.Drawing.Size(508, 28);
            expirationRequirementsFlowLayoutPanel.TabIndex = 2;
            // 
            // maintainRequirementsLabelControl
            // 
            maintainRequirementsLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            maintainRequirementsLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            maintainRequirementsLabelControl.Appearance.Options.UseFont = true;
            maintainRequirementsLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            maintainRequirementsLabelControl.ImageOptions.Image = Resources.info;
            maintainRequirementsLabelControl.Location = new System.Drawing.Point(3, 10);
            maintainRequirementsLabelControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            maintainRequirementsLabelControl.Name = "maintainRequirementsLabelControl";
            maintainRequirementsLabelControl.Size = new System.Drawing.Size(158, 20);
            maintainRequirementsLabelControl.TabIndex = 0;
            maintainRequirementsLabelControl.Text = "Expiration requirements";
            // 
            // issuedByFlowLayoutPanel
            // 
            issuedByFlowLayoutPanel.Controls.Add(obtainByBonusLabelControl);
            issuedByFlowLayoutPanel.Location = new System.Drawing.Point(0, 132);
            issuedByFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            issuedByFlowLayoutPanel.Name = "issuedByFlowLayoutPanel";
            issuedByFlowLayoutPanel.Size = new System.Drawing.Size(508, 20);
            issuedByFlowLayoutPanel.TabIndex = 25;
            // 
            // obtainByBonusLabelControl
            // 
            obtainByBonusLabelControl.Location = new System.Drawing.Point(3, 3);
            obtainByBonusLabelControl.Name = "obtainByBonusLabelControl";
            obtainByBonusLabelControl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            obtainByBonusLabelControl.Size = new System.Drawing.Size(96, 13);
            obtainByBonusLabelControl.TabIndex = 0;
            obtainByBonusLabelControl.Text = "- Issued by bonus";
            // 
            // ifPlayerDoesntFulfillFlowLayoutPanel
            // 
            ifPlayerDoesntFulfillFlowLayoutPanel.Controls.Add(obtainByConditionLabelControl);
            ifPlayerDoesntFulfillFlowLayoutPanel.Location = new System.Drawing.Point(0, 112);
            ifPlayerDoesntFulfillFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            ifPlayerDoesntFulfillFlowLayoutPanel.Name = "ifPlayerDoesntFulfillFlowLayoutPanel";
            ifPlayerDoesntFulfillFlowLayoutPanel.Size = new System.Drawing.Size(508, 20);
            ifPlayerDoesntFulfillFlowLayoutPanel.TabIndex = 24;
            // 
            // obtainByConditionLabelControl
            // 
            obtainByConditionLabelControl.Location = new System.Drawing.Point(3, 3);
            obtainByConditionLabelControl.Name = "obtainByConditionLabelControl";
            obtainByConditionLabelControl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            obtainByConditionLabelControl.Size = new System.Drawing.Size(308, 13);
            obtainByConditionLabelControl.TabIndex = 0;
            obtainByConditionLabelControl.Text = "- If player doesn't fulfill requirements to obtain any other level";
            // 
            // automaticallyByFlowLayoutPanel
            // 
            automaticallyByFlowLayoutPanel.Controls.Add(obtainBySystemLabelControl);
            automaticallyByFlowLayoutPanel.Location = new System.Drawing.Point(0, 92);
            automaticallyByFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            automaticallyByFlowLayoutPanel.Name = "automaticallyByFlowLayoutPanel";
            automaticallyByFlowLayoutPanel.Size = new System.Drawing.Size(508, 20);
            automaticallyByFlowLayoutPanel.TabIndex = 23;
            // 
            // obtainBySystemLabelControl
            // 
            obtainBySystemLabelControl.Location = new System.Drawing.Point(3, 3);
            obtainBySystemLabelControl.Name = "obtainBySystemLabelControl";
            obtainBySystemLabelControl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            obtainBySystemLabelControl.Size = new System.Drawing.Size(211, 13);
            obtainBySystemLabelControl.TabIndex = 0;
            obtainBySystemLabelControl.Text = "- Automatically by system for new players";
            // 
            // assignedByFlowLayoutPanel
            // 
            assignedByFlowLayoutPanel.Controls.Add(obtainByAdminLabelControl);
            assignedByFlowLayoutPanel.Location = new System.Drawing.Point(0, 72);
            assignedByFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            assignedByFlowLayoutPanel.Name = "assignedByFlowLayoutPanel";
            assignedByFlowLayoutPanel.Size = new System.Drawing.Size(508, 20);
            assignedByFlowLayoutPanel.TabIndex = 22;
            // 
            // obtainByAdminLabelControl
            // 
            obtainByAdminLabelControl.Location = new System.Drawing.Point(3, 3);
            obtainByAdminLabelControl.Name = "obtainByAdminLabelControl";
            obtainByAdminLabelControl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            obtainByAdminLabelControl.Size = new System.Drawing.Size(141, 13);
            obtainByAdminLabelControl.TabIndex = 0;
            obtainByAdminLabelControl.Text = "- Assigned by administrator";
            // 
            // playersCanObtainFlowLayoutPanel
            // 
            playersCanObtainFlowLayoutPanel.Controls.Add(obtainLabelControl);
            playersCanObtainFlowLayoutPanel.Location = new System.Drawing.Point(0, 52);
            playersCanObtainFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            playersCanObtainFlowLayoutPanel.Name = "playersCanObtainFlowLayoutPanel";
            playersCanObtainFlowLayoutPanel.Size = new System.Drawing.Size(508, 20);
            playersCanObtainFlowLayoutPanel.TabIndex = 21;
            // 
            // obtainLabelControl
            // 
            obtainLabelControl.Location = new System.Drawing.Point(3, 3);
            obtainLabelControl.Name = "obtainLabelControl";
            obtainLabelControl.Size = new System.Drawing.Size(240, 13);
            obtainLabelControl.TabIndex = 0;
            obtainLabelControl.Text = "Players can obtain this level in the following ways:";
            // 
            // obtainRequirementsFlowLayoutPanel
            // 
            obtainRequirementsFlowLayoutPanel.Controls.Add(obtainRequirementsLabelControl);
            obtainRequirementsFlowLayoutPanel.Location = new System.Drawing.Point(0, 26);
            obtainRequirementsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            obtainRequirementsFlowLayoutPanel.Name = "obtainRequirementsFlowLayoutPanel";
            obtainRequirementsFlowLayoutPanel.Size = new System.Drawing.Size(508, 26);
            obtainRequirementsFlowLayoutPanel.TabIndex = 1;
            // 
            // obtainRequirementsLabelControl
            // 
            obtainRequirementsLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            obtainRequirementsLabelControl.Appearance.Options.UseFont = true;
            obtainRequirementsLabelControl.Location = new System.Drawing.Point(3, 10);
            obtainRequirementsLabelControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            obtainRequirementsLabelControl.Name = "obtainRequirementsLabelControl";
            obtainRequirementsLabelControl.Size = new System.Drawing.Size(117, 13);
            obtainRequirementsLabelControl.TabIndex = 0;
            obtainRequirementsLabelControl.Text = "Obtain requirements";
            // 
            // levelTypeLabelFlowLayoutPanel
            // 
            levelTypeLabelFlowLayoutPanel.Controls.Add(levelTypeLabelControl);
            levelTypeLabelFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            levelTypeLabelFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            levelTypeLabelFlowLayoutPanel.Name = "levelTypeLabelFlowLayoutPanel";
            levelTypeLabelFlowLayoutPanel.Size = new System.Drawing.Size(508, 26);
            levelTypeLabelFlowLayoutPanel.TabIndex = 0;
            // 
            // multiplierSeparatorPanelControl
            // 
            multiplierSeparatorPanelControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            multiplierSeparatorPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            multiplierSeparatorPanelControl.Appearance.Options.UseBackColor = true;
            multiplierSeparatorPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            multiplierSeparatorPanelControl.Location = new System.Drawing.Point(2, 235);
            multiplierSeparatorPanelControl.Name = "multiplierSeparatorPanelControl";
            multiplierSeparatorPanelControl.Size = new System.Drawing.Size(504, 1);
            multiplierSeparatorPanelControl.TabIndex = 5;
            // 
            // bonusSettingsControl
            // 
            bonusSettingsControl.Location = new System.Drawing.Point(14, 376);
            bonusSettingsControl.Margin = new System.Windows.Forms.Padding(0);
            bonusSettingsControl.Name = "bonusSettingsControl";
            bonusSettingsControl.Size = new System.Drawing.Size(494, 1);
            bonusSettingsControl.TabIndex = 9;
            // 
            // earnedCPWillFlowLayoutPanel
            // 
            earnedCPWillFlowLayoutPanel.Controls.Add(earnedCompPointsCheckEdit);
            earnedCPWillFlowLayoutPanel.Controls.Add(multiplierSpinEdit);
            earnedCPWillFlowLayoutPanel.Location = new System.Drawing.Point(0, 332);
            earnedCPWillFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            earnedCPWillFlowLayoutPanel.Name = "earnedCPWillFlowLayoutPanel";
            earnedCPWillFlowLayoutPanel.Size = new System.Drawing.Size(508, 22);
            earnedCPWillFlowLayoutPanel.TabIndex = 11;
            // 
            // earnedCompPointsCheckEdit
            // 
            earnedCompPointsCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            earnedCompPointsCheckEdit.Location = new System.Drawing.Point(2, 0);
            earnedCompPointsCheckEdit.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            earnedCompPointsCheckEdit.Name = "earnedCompPointsCheckEdit";
            earnedCompPointsCheckEdit.Properties.Caption = "Earned CP will be multiplied by";
            earnedCompPointsCheckEdit.Size = new System.Drawing.Size(165, 20);
            earnedCompPointsCheckEdit.TabIndex = 0;
            earnedCompPointsCheckEdit.CheckedChanged += new System.EventHandler(earnedCompPointsCheckEdit_CheckedChanged);
            // 
            // multiplierSpinEdit
            // 
            multiplierSpinEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            multiplierSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            multiplierSpinEdit.Location = new System.Drawing.Point(167, 0);
            multiplierSpinEdit.Margin = new System.Windows.Forms.Padding(0);
            multiplierSpinEdit.Name = "multiplierSpinEdit";
            multiplierSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            multiplierSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            multiplierSpinEdit.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            multiplierSpinEdit.Properties.MaxLength = 9;
            multiplierSpinEdit.Properties.MaxValue = new decimal(new int[] { 999999999, 0, 0, 0 });
            multiplierSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 65536 });
            multiplierSpinEdit.Size = new System.Drawing.Size(64, 20);
            multiplierSpinEdit.TabIndex = 1;
            // 
            // expireSeparatorPanelControl
            // 
            expireSeparatorPanelControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            expireSeparatorPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            expireSeparatorPanelControl.Appearance.Options.UseBackColor = true;
            expireSeparatorPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            expireSeparatorPanelControl.Location = new System.Drawing.Point(2, 204);
            expireSeparatorPanelControl.Name = "expireSeparatorPanelControl";
            expireSeparatorPanelControl.Size = new System.Drawing.Size(504, 1);
            expireSeparatorPanelControl.TabIndex = 3;
            // 
            // maintainCompPointsFlowLayoutPanel
            // 
            maintainCompPointsFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            maintainCompPointsFlowLayoutPanel.Location = new System.Drawing.Point(348, 284);
            maintainCompPointsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            maintainCompPointsFlowLayoutPanel.Name = "maintainCompPointsFlowLayoutPanel";
            maintainCompPointsFlowLayoutPanel.Size = new System.Drawing.Size(160, 22);
            maintainCompPointsFlowLayoutPanel.TabIndex = 7;
            // 
            // expireTypeFlowLayoutPanel
            // 
            expireTypeFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            expireTypeFlowLayoutPanel.Controls.Add(levelExpierLabelControl);
            expireTypeFlowLayoutPanel.Controls.Add(expireTypeComboBoxEdit);
            expireTypeFlowLayoutPanel.Location = new System.Drawing.Point(0, 238);
            expireTypeFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            expireTypeFlowLayoutPanel.Name = "expireTypeFlowLayoutPanel";
            expireTypeFlowLayoutPanel.Size = new System.Drawing.Size(210, 24);
            expireTypeFlowLayoutPanel.TabIndex = 10;
            // 
            // levelExpierLabelControl
            // 
            levelExpierLabelControl.Location = new System.Drawing.Point(3, 3);
            levelExpierLabelControl.Name = "levelExpierLabelControl";
            levelExpierLabelControl.Size = new System.Drawing.Size(75, 13);
            levelExpierLabelControl.TabIndex = 0;
            levelExpierLabelControl.Text = "Level will expire";
            // 
            // expireTypeComboBoxEdit
            // 
            expireTypeComboBoxEdit.Location = new System.Drawing.Point(81, 3);
            expireTypeComboBoxEdit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            expireTypeComboBoxEdit.Name = "expireTypeComboBoxEdit";
            expireTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            expireTypeComboBoxEdit.Properties.Sorted = true;
            expireTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            expireTypeComboBoxEdit.Size = new System.Drawing.Size(126, 20);
            expireTypeComboBoxEdit.TabIndex = 1;
            expireTypeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(expireTypeComboBoxEdit_SelectedIndexChanged);
            // 
            // obtainCompPointsFlowLayoutPanel
            // 
            obtainCompPointsFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            obtainCompPointsFlowLayoutPanel.Controls.Add(labelControl1);
            obtainCompPointsFlowLayoutPanel.Controls.Add(obtainCompPointsTextEdit);
            obtainCompPointsFlowLayoutPanel.Controls.Add(compPointsLabelControl);
            obtainCompPointsFlowLayoutPanel.Controls.Add(periodsComboBoxEdit);
            obtainCompPointsFlowLayoutPanel.Location = new System.Drawing.Point(0, 152);
            obtainCompPointsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            obtainCompPointsFlowLayoutPanel.Name = "obtainCompPointsFlowLayoutPanel";
            obtainCompPointsFlowLayoutPanel.Size = new System.Drawing.Size(508, 22);
            obtainCompPointsFlowLayoutPanel.TabIndex = 7;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl1.Location = new System.Drawing.Point(3, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelControl1.Size = new System.Drawing.Size(39, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "- Earn";
            // 
            // obtainCompPointsTextEdit
            // 
            obtainCompPointsTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            obtainCompPointsTextEdit.Location = new System.Drawing.Point(45, 0);
            obtainCompPointsTextEdit.Margin = new System.Windows.Forms.Padding(0);
            obtainCompPointsTextEdit.Name = "obtainCompPointsTextEdit";
            obtainCompPointsTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            obtainCompPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            obtainCompPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            obtainCompPointsTextEdit.Size = new System.Drawing.Size(67, 20);
            obtainCompPointsTextEdit.TabIndex = 1;
            obtainCompPointsTextEdit.EditValueChanged += new System.EventHandler(obtainCompPointsTextEdit_EditValueChanged);
            obtainCompPointsTextEdit.Leave += new System.EventHandler(obtainCompPointsTextEdit_Leave);
            // 
            // compPointsLabelControl
            // 
            compPointsLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            compPointsLabelControl.Location = new System.Drawing.Point(115, 3);
            compPointsLabelControl.Name = "compPointsLabelControl";
            compPointsLabelControl.Size = new System.Drawing.Size(46, 13);
            compPointsLabelControl.TabIndex = 2;
            compPointsLabelControl.Text = "CP during";
            // 
            // periodsComboBoxEdit
            // 
            periodsComboBoxEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            periodsComboBoxEdit.Location = new System.Drawing.Point(164, 0);
            periodsComboBoxEdit.Margin = new System.Windows.Forms.Padding(0);
            periodsComboBoxEdit.Name = "periodsComboBoxEdit";
            periodsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            periodsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            periodsComboBoxEdit.Size = new System.Drawing.Size(90, 20);
            periodsComboBoxEdit.TabIndex = 3;
            periodsComboBoxEdit.SelectedIndexChanged += new System.EventHandler(periodsComboBoxEdit_SelectedIndexChanged);
            periodsComboBoxEdit.Leave += new System.EventHandler(periodsComboBoxEdit_Leave);
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                earnCPLayoutControlItem,
                levelWillExpierLayoutControlItem,
                byEarningLayoutControlItem,
                earnedCPWillBeLayoutControlItem,
                bonusLayoutControlItem,
                levelTypeLabelLayoutControlItem,
                obtainRequirementsLayoutControlItem,
                playersCanObtainLayoutControlItem,
                assignedByLayoutControlItem,
                automaticallyByLayoutControlItem,
                ifPlayerDoesntFulfillLayoutControlItem,
                issuedByBonusLayoutControlItem,
                expirationRequirementsLayoutControlItem,
                levelWillNeverLayoutControlItem,
                benefitsLayoutControlItem,
                playerCanExtendLayoutControlItem,
                rewardPlayerLayoutControlItem,
                separatorBeforeExpireLayoutControlItem,
                separatorAfterExpireLayoutControlItem,
                inAfterLayoutControlItem,
                levelBenefitDetailsControlItem
            });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(508, 379);
            Root.TextVisible = false;
            // 
            // earnCPLayoutControlItem
            // 
            earnCPLayoutControlItem.Control = obtainCompPointsFlowLayoutPanel;
            earnCPLayoutControlItem.Location = new System.Drawing.Point(0, 152);
            earnCPLayoutControlItem.MaxSize = new System.Drawing.Size(0, 22);
            earnCPLayoutControlItem.MinSize = new System.Drawing.Size(104, 22);
            earnCPLayoutControlItem.Name = "earnCPLayoutControlItem";
            earnCPLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            earnCPLayoutControlItem.Size = new System.Drawing.Size(508, 22);
            earnCPLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            earnCPLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            earnCPLayoutControlItem.TextVisible = false;
            earnCPLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // levelWillExpierLayoutControlItem
            // 
            levelWillExpierLayoutControlItem.Control = expireTypeFlowLayoutPanel;
            levelWillExpierLayoutControlItem.Location = new System.Drawing.Point(0, 238);
            levelWillExpierLayoutControlItem.MaxSize = new System.Drawing.Size(210, 24);
            levelWillExpierLayoutControlItem.MinSize = new System.Drawing.Size(100, 20);
            levelWillExpierLayoutControlItem.Name = "levelWillExpierLayoutControlItem";
            levelWillExpierLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            levelWillExpierLayoutControlItem.Size = new System.Drawing.Size(210, 24);
            levelWillExpierLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            levelWillExpierLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            levelWillExpierLayoutControlItem.TextVisible = false;
            levelWillExpierLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // byEarningLayoutControlItem
            // 
            byEarningLayoutControlItem.Control = maintainCompPointsFlowLayoutPanel;
            byEarningLayoutControlItem.Location = new System.Drawing.Point(0, 284);
            byEarningLayoutControlItem.MaxSize = new System.Drawing.Size(0, 22);
            byEarningLayoutControlItem.MinSize = new System.Drawing.Size(104, 22);
            byEarningLayoutControlItem.Name = "byEarningLayoutControlItem";
            byEarningLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(35, 0, 0, 0);
            byEarningLayoutControlItem.Size = new System.Drawing.Size(508, 22);
            byEarningLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            byEarningLayoutControlItem.Text = "Level expiration date will be extended as if player obtains level";
            byEarningLayoutControlItem.TextSize = new System.Drawing.Size(301, 13);
            byEarningLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // earnedCPWillBeLayoutControlItem
            // 
            earnedCPWillBeLayoutControlItem.Control = earnedCPWillFlowLayoutPanel;
            earnedCPWillBeLayoutControlItem.Location = new System.Drawing.Point(0, 332);
            earnedCPWillBeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 22);
            earnedCPWillBeLayoutControlItem.MinSize = new System.Drawing.Size(104, 22);
            earnedCPWillBeLayoutControlItem.Name = "earnedCPWillBeLayoutControlItem";
            earnedCPWillBeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            earnedCPWillBeLayoutControlItem.Size = new System.Drawing.Size(508, 22);
            earnedCPWillBeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            earnedCPWillBeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            earnedCPWillBeLayoutControlItem.TextVisible = false;
            earnedCPWillBeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // bonusLayoutControlItem
            // 
            bonusLayoutControlItem.Control = bonusSettingsControl;
            bonusLayoutControlItem.Location = new System.Drawing.Point(0, 374);
            bonusLayoutControlItem.MinSize = new System.Drawing.Size(15, 5);
            bonusLayoutControlItem.Name = "bonusLayoutControlItem";
            bonusLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 0, 2, 2);
            bonusLayoutControlItem.Size = new System.Drawing.Size(508, 5);
            bonusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            bonusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            bonusLayoutControlItem.TextVisible = false;
            bonusLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // levelTypeLabelLayoutControlItem
            // 
            levelTypeLabelLayoutControlItem.Control = levelTypeLabelFlowLayoutPanel;
            levelTypeLabelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            levelTypeLabelLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            levelTypeLabelLayoutControlItem.MinSize = new System.Drawing.Size(1, 26);
            levelTypeLabelLayoutControlItem.Name = "levelTypeLabelLayoutControlItem";
            levelTypeLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            levelTypeLabelLayoutControlItem.Size = new System.Drawing.Size(508, 26);
            levelTypeLabelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            levelTypeLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            levelTypeLabelLayoutControlItem.TextVisible = false;
            levelTypeLabelLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // obtainRequirementsLayoutControlItem
            // 
            obtainRequirementsLayoutControlItem.Control = obtainRequirementsFlowLayoutPanel;
            obtainRequirementsLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            obtainRequirementsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            obtainRequirementsLayoutControlItem.MinSize = new System.Drawing.Size(104, 26);
            obtainRequirementsLayoutControlItem.Name = "obtainRequirementsLayoutControlItem";
            obtainRequirementsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            obtainRequirementsLayoutControlItem.Size = new System.Drawing.Size(508, 26);
            obtainRequirementsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            obtainRequirementsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            obtainRequirementsLayoutControlItem.TextVisible = false;
            obtainRequirementsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // playersCanObtainLayoutControlItem
            // 
            playersCanObtainLayoutControlItem.Control = playersCanObtainFlowLayoutPanel;
            playersCanObtainLayoutControlItem.Location = new System.Drawing.Point(0, 52);
            playersCanObtainLayoutControlItem.MaxSize = new System.Drawing.Size(0, 20);
            playersCanObtainLayoutControlItem.MinSize = new System.Drawing.Size(104, 20);
            playersCanObtainLayoutControlItem.Name = "playersCanObtainLayoutControlItem";
            playersCanObtainLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            playersCanObtainLayoutControlItem.Size = new System.Drawing.Size(508, 20);
            playersCanObtainLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            playersCanObtainLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            playersCanObtainLayoutControlItem.TextVisible = false;
            playersCanObtainLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // assignedByLayoutControlItem
            // 
            assignedByLayoutControlItem.Control = assignedByFlowLayoutPanel;
            assignedByLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            assignedByLayoutControlItem.MaxSize = new System.Drawing.Size(0, 20);
            assignedByLayoutControlItem.MinSize = new System.Drawing.Size(104, 20);
            assignedByLayoutControlItem.Name = "assignedByLayoutControlItem";
            assignedByLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            assignedByLayoutControlItem.Size = new System.Drawing.Size(508, 20);
            assignedByLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            assignedByLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            assignedByLayoutControlItem.TextVisible = false;
            assignedByLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // automaticallyByLayoutControlItem
            // 
            automaticallyByLayoutControlItem.Control = automaticallyByFlowLayoutPanel;
            automaticallyByLayoutControlItem.Location = new System.Drawing.Point(0, 92);
            automaticallyByLayoutControlItem.MaxSize = new System.Drawing.Size(0, 20);
            automaticallyByLayoutControlItem.MinSize = new System.Drawing.Size(104, 20);
            automaticallyByLayoutControlItem.Name = "automaticallyByLayoutControlItem";
            automaticallyByLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            automaticallyByLayoutControlItem.Size = new System.Drawing.Size(508, 20);
            automaticallyByLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            automaticallyByLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            automaticallyByLayoutControlItem.TextVisible = false;
            automaticallyByLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // ifPlayerDoesntFulfillLayoutControlItem
            // 
            ifPlayerDoesntFulfillLayoutControlItem.Control = ifPlayerDoesntFulfillFlowLayoutPanel;
            ifPlayerDoesntFulfillLayoutControlItem.Location = new System.Drawing.Point(0, 112);
            ifPlayerDoesntFulfillLayoutControlItem.MaxSize = new System.Drawing.Size(0, 20);
            ifPlayerDoesntFulfillLayoutControlItem.MinSize = new System.Drawing.Size(104, 20);
            ifPlayerDoesntFulfillLayoutControlItem.Name = "ifPlayerDoesntFulfillLayoutControlItem";
            ifPlayerDoesntFulfillLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ifPlayerDoesntFulfillLayoutControlItem.Size = new System.Drawing.Size(508, 20);
            ifPlayerDoesntFulfillLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ifPlayerDoesntFulfillLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            ifPlayerDoesntFulfillLayoutControlItem.TextVisible = false;
            ifPlayerDoesntFulfillLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // issuedByBonusLayoutControlItem
            // 
            issuedByBonusLayoutControlItem.Control = issuedByFlowLayoutPanel;
            issuedByBonusLayoutControlItem.Location = new System.Drawing.Point(0, 132);
            issuedByBonusLayoutControlItem.MaxSize = new System.Drawing.Size(0, 20);
            issuedByBonusLayoutControlItem.MinSize = new System.Drawing.Size(104, 20);
            issuedByBonusLayoutControlItem.Name = "issuedByBonusLayoutControlItem";
            issuedByBonusLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            issuedByBonusLayoutControlItem.Size = new System.Drawing.Size(508, 20);
            issuedByBonusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            issuedByBonusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            issuedByBonusLayoutControlItem.TextVisible = false;
            issuedByBonusLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // expirationRequirementsLayoutControlItem
            // 
            expirationRequirementsLayoutControlItem.Control = expirationRequirementsFlowLayoutPanel;
            expirationRequirementsLayoutControlItem.CustomizationFormText = "expirationRequirementsLayoutControlItem";
            expirationRequirementsLayoutControlItem.Location = new System.Drawing.Point(0, 174);
            expirationRequirementsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 28);
            expirationRequirementsLayoutControlItem.MinSize = new System.Drawing.Size(104, 28);
            expirationRequirementsLayoutControlItem.Name = "expirationRequirementsLayoutControlItem";
            expirationRequirementsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            expirationRequirementsLayoutControlItem.Size = new System.Drawing.Size(508, 28);
            expirationRequirementsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            expirationRequirementsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            expirationRequirementsLayoutControlItem.TextVisible = false;
            expirationRequirementsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // levelWillNeverLayoutControlItem
            // 
            levelWillNeverLayoutControlItem.Control = flowLayoutPanel2;
            levelWillNeverLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            levelWillNeverLayoutControlItem.CustomizationFormText = "levelWillNeverLayoutControlItem";
            levelWillNeverLayoutControlItem.Location = new System.Drawing.Point(0, 207);
            levelWillNeverLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            levelWillNeverLayoutControlItem.MinSize = new System.Drawing.Size(104, 26);
            levelWillNeverLayoutControlItem.Name = "levelWillNeverLayoutControlItem";
            levelWillNeverLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            levelWillNeverLayoutControlItem.Size = new System.Drawing.Size(508, 26);
            levelWillNeverLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            levelWillNeverLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            levelWillNeverLayoutControlItem.TextVisible = false;
            levelWillNeverLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // benefitsLayoutControlItem
            // 
            benefitsLayoutControlItem.Control = flowLayoutPanel3;
            benefitsLayoutControlItem.CustomizationFormText = "benefitsLayoutControlItem";
            benefitsLayoutControlItem.Location = new System.Drawing.Point(0, 306);
            benefitsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            benefitsLayoutControlItem.MinSize = new System.Drawing.Size(104, 26);
            benefitsLayoutControlItem.Name = "benefitsLayoutControlItem";
            benefitsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            benefitsLayoutControlItem.Size = new System.Drawing.Size(409, 26);
            benefitsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            benefitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            benefitsLayoutControlItem.TextVisible = false;
            benefitsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // playerCanExtendLayoutControlItem
            // 
            playerCanExtendLayoutControlItem.Control = flowLayoutPanel4;
            playerCanExtendLayoutControlItem.CustomizationFormText = "playerCanExtendLayoutControlItem";
            playerCanExtendLayoutControlItem.Location = new System.Drawing.Point(0, 262);
            playerCanExtendLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            playerCanExtendLayoutControlItem.MinSize = new System.Drawing.Size(104, 22);
            playerCanExtendLayoutControlItem.Name = "playerCanExtendLayoutControlItem";
            playerCanExtendLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            playerCanExtendLayoutControlItem.Size = new System.Drawing.Size(508, 22);
            playerCanExtendLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            playerCanExtendLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            playerCanExtendLayoutControlItem.TextVisible = false;
            playerCanExtendLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // rewardPlayerLayoutControlItem
            // 
            rewardPlayerLayoutControlItem.Control = flowLayoutPanel5;
            rewardPlayerLayoutControlItem.CustomizationFormText = "rewardPlayerLayoutControlItem";
            rewardPlayerLayoutControlItem.Location = new System.Drawing.Point(0, 354);
            rewardPlayerLayoutControlItem.MaxSize = new System.Drawing.Size(0, 20);
            rewardPlayerLayoutControlItem.MinSize = new System.Drawing.Size(104, 20);
            rewardPlayerLayoutControlItem.Name = "rewardPlayerLayoutControlItem";
            rewardPlayerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            rewardPlayerLayoutControlItem.Size = new System.Drawing.Size(508, 20);
            rewardPlayerLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            rewardPlayerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            rewardPlayerLayoutControlItem.TextVisible = false;
            rewardPlayerLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // separatorBeforeExpireLayoutControlItem
            // 
            separatorBeforeExpireLayoutControlItem.Control = expireSeparatorPanelControl;
            separatorBeforeExpireLayoutControlItem.Location = new System.Drawing.Point(0, 202);
            separatorBeforeExpireLayoutControlItem.MaxSize = new System.Drawing.Size(0, 5);
            separatorBeforeExpireLayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
            separatorBeforeExpireLayoutControlItem.Name = "separatorBeforeExpireLayoutControlItem";
            separatorBeforeExpireLayoutControlItem.Size = new System.Drawing.Size(508, 5);
            separatorBeforeExpireLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            separatorBeforeExpireLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            separatorBeforeExpireLayoutControlItem.TextVisible = false;
            separatorBeforeExpireLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // separatorAfterExpireLayoutControlItem
            // 
            separatorAfterExpireLayoutControlItem.Control = multiplierSeparatorPanelControl;
            separatorAfterExpireLayoutControlItem.Location = new System.Drawing.Point(0, 233);
            separatorAfterExpireLayoutControlItem.MaxSize = new System.Drawing.Size(0, 5);
            separatorAfterExpireLayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
            separatorAfterExpireLayoutControlItem.Name = "separatorAfterExpireLayoutControlItem";
            separatorAfterExpireLayoutControlItem.Size = new System.Drawing.Size(508, 5);
            separatorAfterExpireLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            separatorAfterExpireLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            separatorAfterExpireLayoutControlItem.TextVisible = false;
            separatorAfterExpireLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // inAfterLayoutControlItem
            // 
            inAfterLayoutControlItem.Control = expirationPeriodFlowLayoutPanel;
            inAfterLayoutControlItem.Location = new System.Drawing.Point(210, 238);
            inAfterLayoutControlItem.MaxSize = new System.Drawing.Size(254, 0);
            inAfterLayoutControlItem.MinSize = new System.Drawing.Size(34, 24);
            inAfterLayoutControlItem.Name = "inAfterLayoutControlItem";
            inAfterLayoutControlItem.Size = new System.Drawing.Size(298, 24);
            inAfterLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            inAfterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            inAfterLayoutControlItem.TextVisible = false;
            inAfterLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // levelBenefitDetailsControlItem
            // 
            levelBenefitDetailsControlItem.Control = levelBenefitDetailsSimpleButton;
            levelBenefitDetailsControlItem.Location = new System.Drawing.Point(409, 306);
            levelBenefitDetailsControlItem.MaxSize = new System.Drawing.Size(99, 26);
            levelBenefitDetailsControlItem.MinSize = new System.Drawing.Size(99, 26);
            levelBenefitDetailsControlItem.Name = "levelBenefitDetailsControlItem";
            levelBenefitDetailsControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 1);
            levelBenefitDetailsControlItem.Size = new System.Drawing.Size(99, 26);
            levelBenefitDetailsControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            levelBenefitDetailsControlItem.TextSize = new System.Drawing.Size(0, 0);
            levelBenefitDetailsControlItem.TextVisible = false;
            // 
            // levelDetailsGroupControl
            // 
            levelDetailsGroupControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            levelDetailsGroupControl.Controls.Add(panelControl);
            levelDetailsGroupControl.Controls.Add(layoutControl);
            levelDetailsGroupControl.Controls.Add(addFromDiskSimpleButton);
            levelDetailsGroupControl.Controls.Add(pictureEdit);
            levelDetailsGroupControl.Controls.Add(addFromUrlSimpleButton);
            levelDetailsGroupControl.Controls.Add(deleteSimpleButton);
            levelDetailsGroupControl.Location = new System.Drawing.Point(160, 8);
            levelDetailsGroupControl.Name = "levelDetailsGroupControl";
            levelDetailsGroupControl.Size = new System.Drawing.Size(536, 513);
            levelDetailsGroupControl.TabIndex = 1;
            levelDetailsGroupControl.Text = "Level details";
            // 
            // panelControl
            // 
            panelControl.Controls.Add(localizationTabControl);
            panelControl.Location = new System.Drawing.Point(83, 22);
            panelControl.Name = "panelControl";
            panelControl.Size = new System.Drawing.Size(463, 112);
            panelControl.TabIndex = 4;
            // 
            // localizationTabControl
            // 
            localizationTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            localizationTabControl.Location = new System.Drawing.Point(4, 4);
            localizationTabControl.Name = "localizationTabControl";
            localizationTabControl.SelectedTabPage = xtraTabPage1;
            localizationTabControl.Size = new System.Drawing.Size(449, 102);
            localizationTabControl.TabIndex = 0;
            localizationTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(447, 77);
            xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(447, 77);
            xtraTabPage2.Text = "xtraTabPage2";
            // 
            // addFromDiskSimpleButton
            // 
            addFromDiskSimpleButton.AutoSize = true;
            addFromDiskSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            addFromDiskSimpleButton.Cursor = System.Windows.Forms.Cursors.Hand;
            addFromDiskSimpleButton.ImageOptions.Image = Resources.Open;
            addFromDiskSimpleButton.Location = new System.Drawing.Point(5, 26);
            addFromDiskSimpleButton.Name = "addFromDiskSimpleButton";
            addFromDiskSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            addFromDiskSimpleButton.Size = new System.Drawing.Size(18, 20);
            addFromDiskSimpleButton.TabIndex = 0;
            addFromDiskSimpleButton.ToolTip = "Add image from disk";
            addFromDiskSimpleButton.Click += new System.EventHandler(addFromDiskSimpleButton_Click);
            // 
            // pictureEdit
            // 
            pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            pictureEdit.Location = new System.Drawing.Point(5, 52);
            pictureEdit.Name = "pictureEdit";
            pictureEdit.Properties.AllowFocused = false;
            pictureEdit.Properties.Appearance.Options.UseTextOptions = true;
            pictureEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            pictureEdit.Properties.Caption.Alignment = System.Drawing.ContentAlignment.TopCenter;
            pictureEdit.Properties.NullText = " ";
            pictureEdit.Properties.ReadOnly = true;
            pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEdit.Size = new System.Drawing.Size(68, 68);
            pictureEdit.TabIndex = 3;
            // 
            // addFromUrlSimpleButton
            // 
            addFromUrlSimpleButton.AutoSize = true;
            addFromUrlSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            addFromUrlSimpleButton.Cursor = System.Windows.Forms.Cursors.Hand;
            addFromUrlSimpleButton.ImageOptions.Image = Resources.Weblink;
            addFromUrlSimpleButton.Location = new System.Drawing.Point(31, 26);
            addFromUrlSimpleButton.Name = "addFromUrlSimpleButton";
            addFromUrlSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            addFromUrlSimpleButton.Size = new System.Drawing.Size(18, 20);
            addFromUrlSimpleButton.TabIndex = 1;
            addFromUrlSimpleButton.ToolTip = "Add image from URL";
            addFromUrlSimpleButton.Click += new System.EventHandler(addFromUrlSimpleButton_Click);
            // 
            // deleteSimpleButton
            // 
            deleteSimpleButton.AutoSize = true;
            deleteSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            deleteSimpleButton.Cursor = System.Windows.Forms.Cursors.Hand;
            deleteSimpleButton.ImageOptions.Image = Resources.Delete;
            deleteSimpleButton.Location = new System.Drawing.Point(57, 26);
            deleteSimpleButton.Name = "deleteSimpleButton";
            deleteSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            deleteSimpleButton.Size = new System.Drawing.Size(18, 20);
            deleteSimpleButton.TabIndex = 2;
            deleteSimpleButton.ToolTip = "Delete";
            deleteSimpleButton.Click += new System.EventHandler(deleteSimpleButton_Click);
            // 
            // helpHyperlinkLabelControl
            // 
            helpHyperlinkLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
            helpHyperlinkLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            helpHyperlinkLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            helpHyperlinkLabelControl.ImageOptions.Image = Resources.knowledgebasearticle;
            helpHyperlinkLabelControl.Location = new System.Drawing.Point(8, 533);
            helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
            helpHyperlinkLabelControl.Size = new System.Drawing.Size(42, 20);
            helpHyperlinkLabelControl.TabIndex = 2;
            helpHyperlinkLabelControl.Text = "Help";
            helpHyperlinkLabelControl.Click += new System.EventHandler(helpHyperlinkLabelControl_Click);
            // 
            // CompPointsLevelsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 568);
            Controls.Add(helpHyperlinkLabelControl);
            Controls.Add(levelDetailsGroupControl);
            Controls.Add(recalculatedLabelControl);
            Controls.Add(levelsListGroupControl);
            Controls.Add(cancelButton);
            Controls.Add(saveButton);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimumSize = new System.Drawing.Size(100, 600);
            Name = "CompPointsLevelsForm";
            Text = "Manage levels";
            Load += new System.EventHandler(PlayerVIPLevelsForm_Load);
            ((System.ComponentModel.ISupportInitialize)levelsListGroupControl).EndInit();
            levelsListGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            expirationPeriodFlowLayoutPanel.ResumeLayout(false);
            expirationPeriodFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)expirationPeriodSpinEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)expirationPeriodComboBoxEdit.Properties).EndInit();
            flowLayoutPanel5.ResumeLayout(false);
            flowLayoutPanel5.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)playerCanExtendCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)maintainCompPointsTextEdit.Properties).EndInit();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            expirationRequirementsFlowLayoutPanel.ResumeLayout(false);
            expirationRequirementsFlowLayoutPanel.PerformLayout();
            issuedByFlowLayoutPanel.ResumeLayout(false);
            issuedByFlowLayoutPanel.PerformLayout();
            ifPlayerDoesntFulfillFlowLayoutPanel.ResumeLayout(false);
            ifPlayerDoesntFulfillFlowLayoutPanel.PerformLayout();
            automaticallyByFlowLayoutPanel.ResumeLayout(false);
            automaticallyByFlowLayoutPanel.PerformLayout();
            assignedByFlowLayoutPanel.ResumeLayout(false);
            assignedByFlowLayoutPanel.PerformLayout();
            playersCanObtainFlowLayoutPanel.ResumeLayout(false);
            playersCanObtainFlowLayoutPanel.PerformLayout();
            obtainRequirementsFlowLayoutPanel.ResumeLayout(false);
            obtainRequirementsFlowLayoutPanel.PerformLayout();
            levelTypeLabelFlowLayoutPanel.ResumeLayout(false);
            levelTypeLabelFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)multiplierSeparatorPanelControl).EndInit();
            earnedCPWillFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)earnedCompPointsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)multiplierSpinEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)expireSeparatorPanelControl).EndInit();
            expireTypeFlowLayoutPanel.ResumeLayout(false);
            expireTypeFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)expireTypeComboBoxEdit.Properties).EndInit();
            obtainCompPointsFlowLayoutPanel.ResumeLayout(false);
            obtainCompPointsFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)obtainCompPointsTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)periodsComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)earnCPLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)levelWillExpierLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)byEarningLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)earnedCPWillBeLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)bonusLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)levelTypeLabelLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)obtainRequirementsLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)playersCanObtainLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)assignedByLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)automaticallyByLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)ifPlayerDoesntFulfillLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)issuedByBonusLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)expirationRequirementsLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)levelWillNeverLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)benefitsLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)playerCanExtendLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)rewardPlayerLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorBeforeExpireLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorAfterExpireLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)inAfterLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)levelBenefitDetailsControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)levelDetailsGroupControl).EndInit();
            levelDetailsGroupControl.ResumeLayout(false);
            levelDetailsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)localizationTabControl).EndInit();
            localizationTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
