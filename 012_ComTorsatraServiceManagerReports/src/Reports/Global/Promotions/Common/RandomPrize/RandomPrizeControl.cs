/*
 * Edits a random-prize bonus setting: one name per language, each in its own tab, plus a tree of
 * options, each with a probability percentage and a bonus, where an option can hold its own child
 * list of options. Init stores the beans, sets read-only mode and subscribes to bean events.
 * SetBonusSettings builds the name tabs and asks the bean to load options. The OnLoad callback
 * then fills the options list that the tree is bound to. Save writes names and root options back
 * into the setting. SetBonusSettings relies on validationProvider and randomPrizeBean, so
 * SetValidationProvider and Init must run before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using TreeList = DevExpress.XtraTreeList.TreeList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    internal partial class RandomPrizeControl : BasePromoBonusControl
    {
        /// <summary>
        /// Editor used in place of the hypertext label when a bonus cell is edited in editable
        /// mode; clicking it opens the add or edit bonus flow.
        /// </summary>
        private readonly RepositoryItemHyperLinkEdit bonusRepositoryItemHyperLinkEdit;
        /// <summary>
        /// Root option list, the same instance as the tree's DataSource and the list handed to
        /// TotalValidationRule and BonusValidationRule. It is only cleared and refilled, never
        /// replaced, so the bindings and rules keep seeing current rows.
        /// </summary>
        private readonly IList<OptionRow> options;
        private DXValidationProvider validationProvider;
        private PromoRewardsBean promoRewardsBean;
        private RandomPrizeBonusSettingBean randomPrizeBean;
        private BLRandomPrizeBonusSetting randomPrizeBonusSetting;
        private bool isReadOnly;
        /// <summary>
        /// True from the LoadOptions call in SetBonusSettings until OnLoad finishes; tooltips are
        /// suppressed while it is set.
        /// </summary>
        private bool isOptionsLoading;

        /// <summary>
        /// Shown both in the error message box and in the footer tooltip.
        /// </summary>
        private const string TOTAL_ERROR = "Total probability sum must be equal to 100";
        /// <summary>
        /// Limit on the number of options in one sibling list; UpdateAddButtonEnabled disables Add
        /// row once the focused row's list reaches it.
        /// </summary>
        private const int MAX_OPTION_COUNT = 9;

        public RandomPrizeControl()
        {
            InitializeComponent();

            bonusRepositoryItemHypertextLabel.AllowHtmlDraw = DefaultBoolean.True;

            // Created here rather than in the designer file, so it is not added to the components
            // container.
            bonusRepositoryItemHyperLinkEdit = new RepositoryItemHyperLinkEdit
            {
                AllowHtmlDraw = DefaultBoolean.True
            };
            bonusRepositoryItemHyperLinkEdit.CustomDisplayText += bonusRepositoryItemHyperLinkEdit_CustomDisplayText;
            bonusRepositoryItemHyperLinkEdit.Click += bonusRepositoryItemHyperLinkEdit_Click;

            options = new List<OptionRow>();
            deleteRowsBarButtonItem.Enabled = false;
            editBonusBarButtonItem.Enabled = false;

            barManager.AllowCustomization = false;
            barManager.AllowQuickCustomization = false;
            toolTipController.AllowHtmlText = true;
            probabilityRepositoryItemTextEdit.SetTextEditMask(LocalValidityMasks.Percent4);

            // Replaces the designer's field name so the column binds to
            // OptionRow.ProbabilityPercent.
            probabilityTreeListColumn.FieldName = nameof(OptionRow.ProbabilityPercent);
            probabilityTreeListColumn.ColumnEdit = probabilityRepositoryItemTextEdit;
            // The row footer shows a sum for each sibling group, formatted to four decimals, such
            // as 33.3333%.
            probabilityTreeListColumn.RowFooterSummary = SummaryItemType.Sum;
            probabilityTreeListColumn.RowFooterSummaryStrFormat = "{0:0.0000}%";

            bonusTreeListColumn.FieldName = nameof(OptionRow.BonusDescription);
            bonusTreeListColumn.ColumnEdit = bonusRepositoryItemHypertextLabel;

            // Each OptionRow's OptionRows list is shown as that node's child nodes.
            treeList.ChildListFieldName = nameof(OptionRow.OptionRows);
            // Because the tree is bound to the list itself, code that changes the list must call
            // RefreshDataSource afterwards.
            treeList.DataSource = options;
            treeList.CustomDrawRowFooterCell += treeList_CustomDrawRowFooterCell;
            treeList.ValidatingEditor += treeList_ValidatingEditor;
            treeList.CustomNodeCellEditForEditing += treeList_CustomNodeCellEditForEditing;
            treeList.PopupMenuShowing += treeList_PopupMenuShowing;
            treeList.NodeChanged += treeList_NodeChanged;
            treeList.SelectionChanged += treeList_SelectionChanged;
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
            treeList.NodeCellStyle += treeList_NodeCellStyle;
            // The built-in node menu is turned off; the context menu comes from popupMenu in
            // treeList_PopupMenuShowing.
            treeList.OptionsMenu.EnableNodeMenu = false;
        }

        /// <summary>
        /// Exposes the copy-from-template drop-down; this control itself only sets its visibility
        /// in Init and reads its Enabled state for tooltips.
        /// </summary>
        public BarButtonItem CopyBarButtonItem
        {
            get { return copyBarButtonItem; }
        }

        public BarButtonItem SaveBarButtonItem
        {
            get { return saveBarButtonItem; }
        }

        /// <summary>
        /// The total and bonus rules are attached to the two designer text edits, but they ignore
        /// those edits' values and check the shared options list instead.
        /// </summary>
        public override void SetValidationProvider(DXValidationProvider validationProvider)
        {
            base.SetValidationProvider(validationProvider);
            this.validationProvider = validationProvider;
            validationProvider.ValidationFailed += OnValidationFailed;

            var totalValidationRule = new TotalValidationRule(options);
            validationProvider.SetValidationRule(totalTextEdit, totalValidationRule);

            var bonusValidationRule = new BonusValidationRule(options);
            validationProvider.SetValidationRule(bonusTextEdit, bonusValidationRule);
        }

        /// <summary>
        /// Handles failures for the whole provider. A total failure shows a message box; a bonus
        /// failure moves focus to the first node whose Bonus cell is null and flags the column.
        /// </summary>
        private void OnValidationFailed(object sender, ValidationFailedEventArgs e)
        {
            if (e.InvalidControl == totalTextEdit)
            {
                MessageHelper.ShowErrorMessage(TOTAL_ERROR);
            }

            if (e.InvalidControl != bonusTextEdit)
            {
                return;
            }

            // NodesIterator.All visits child nodes as well as root nodes, so an empty bonus deep
            // in the tree is found too.
            TreeListNode firstNonFilledNode = treeList.NodesIterator.All.FirstOrDefault(node => node.GetValue(bonusTreeListColumn) == null);
            
            if (firstNonFilledNode == null)
            {
                return;
            }

            treeList.FocusedNode = firstNonFilledNode;
            treeList.FocusedColumn = bonusTreeListColumn;
            treeList.SetColumnError(bonusTreeListColumn, "Bonus can't be empty");
        }

        /// <summary>
        /// View operations make the control read-only: the template buttons are hidden, the footer
        /// sums are turned off and probabilities can't be edited. Both the added and the edited
        /// bonus events go to BonusSettingEdited, which applies the result to the focused row.
        /// </summary>
        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            this.promoRewardsBean = promoRewardsBean;
            isReadOnly = promoRewardsBean.OperationType == OperationType.View;

            var barItemVisibility = isReadOnly
                ? BarItemVisibility.Never
                : BarItemVisibility.Always;
            copyBarButtonItem.Visibility = barItemVisibility;
            saveBarButtonItem.Visibility = barItemVisibility;

            treeList.OptionsView.ShowRowFooterSummary = !isReadOnly;

            probabilityTreeListColumn.OptionsColumn.AllowEdit = !isReadOnly;

            randomPrizeBean = (RandomPrizeBonusSettingBean)bean;
            randomPrizeBean.OnLoad += OnLoad;
            randomPrizeBean.BonusSettingsBean.BonusSettingAdded += BonusSettingEdited;
            randomPrizeBean.BonusSettingsBean.BonusSettingEdited += BonusSettingEdited;
        }

        public override void SetBonusSettings()
        {
            randomPrizeBonusSetting = (BLRandomPrizeBonusSetting)randomPrizeBean.BonusSetting;

            // Works on a copy so that adding empty entries does not change the setting's own
            // Names.
            var names = new Dictionary<LanguageCode, string>(randomPrizeBonusSetting.Names);
            foreach (Language language in promoRewardsBean.Languages.Values)
            {
                if (!names.ContainsKey(language.Code))
                {
                    names.Add(language.Code, string.Empty);
                }
            }

            // Sorts the entries with the bean's comparer so the tabs are created in that order.
            names = names.OrderBy(name => name, promoRewardsBean.LocalizedTextComparer).ToDictionary(name => name.Key, name => name.Value);

            // Selects the first tab, in sorted order, that has a name. For example, with names
            // {en: "Prize"} and languages en and de, de is added with an empty name and the en tab
            // is selected. If every name is empty, this yields a default pair and no tab is
            // selected here.
            var lastPageLanguageCode = names.FirstOrDefault(name => !string.IsNullOrEmpty(name.Value)).Key;

            namesTabControl.TabPages.Clear();

            // One rule instance is shared by all name edits; it checks every tab, not just the
            // edit being validated.
            var nameValidationRule = new NameValidationRule(namesTabControl);

            foreach (KeyValuePair<LanguageCode, string> name in names)
            {
                var textEdit = new TextEdit();
                validationProvider.SetValidationRule(textEdit, nameValidationRule);

                LanguageCode code = name.Key;
                Language language = promoRewardsBean.Languages[code];
                var page = new ContentTabPage<LanguageCode, TextEdit>(code, textEdit)
                {
                    Padding = new Padding(3),
                    Text = language.Code.Value,
                    Tooltip = language.Name
                };
                // Tells the page whether it holds text, after every change.
                textEdit.EditValueChanged += (sender, args) => page.OnContentChanged(!string.IsNullOrEmpty(((TextEdit)sender).Text));
                // Revalidates when the edit loses focus, so the shared name error is updated.
                textEdit.Validated += (sender, args) => validationProvider.Validate(textEdit);
                // Set after the handlers are attached, so the initial value also reaches
                // OnContentChanged.
                textEdit.Text = name.Value;

                namesTabControl.TabPages.Add(page);

                if (code.Equals(lastPageLanguageCode))
                {
                    namesTabControl.SelectedTabPage = page;
                }
            }
            
            // Set before LoadOptions because OnLoad, which clears the flag, is the callback for
            // that load.
            isOptionsLoading = true;
            randomPrizeBean.LoadOptions();
        }

        /// <summary>
        /// Rebuilds Names only from non-empty tab texts, so languages left blank are dropped. Only
        /// root option rows are mapped here; each becomes a new BLRandomPrizeOption carrying its
        /// percentage and the bonus returned by GetBonus.
        /// </summary>
        public override void Save()
        {
            randomPrizeBonusSetting.Names.Clear();
            foreach (XtraTabPage namePage in namesTabControl.TabPages)
            {
                var page = (ContentTabPage<LanguageCode, TextEdit>)namePage;
                string name = page.Content.Text;
                if (!string.IsNullOrEmpty(name))
                {
                    randomPrizeBonusSetting.Names.Add(page.Id, name);
                }
            }

            randomPrizeBonusSetting.Options = options.Select
                (
                    option => new BLRandomPrizeOption
                    {
                        ProbabilityPercent = option.ProbabilityPercent,
                        Bonus = option.GetBonus()
                    }
                ).ToList();
        }

        /// <summary>
        /// Rebuilds the rows from the setting after the bean loads. Options whose bonus type is not
        /// among the available bonus setting types are removed from the setting first, so they are
        /// gone both here and in any later Save.
        /// </summary>
        private void OnLoad(bool isLoaded)
        {
            options.Clear();

            ICollection<BLBaseGUID> availableBonusTypes = promoRewardsBean.AvailableBonusSettingTypes.Keys;
            randomPrizeBonusSetting.RemoveUnabailableOptions(availableBonusTypes);
            foreach (BLRandomPrizeOption option in randomPrizeBonusSetting.Options)
            {
                options.Add(new OptionRow(option, randomPrizeBean.BonusSettingsBean.BonusSettingsData, isReadOnly));
            }

            // Needed because the bound list was changed in place.
            treeList.RefreshDataSource();
            treeList.Invalidate();

            ExpandChoosenOptions();

            isOptionsLoading = false;
        }

        /// <summary>
        /// Expands a node only when IsChoosen is true and every child has a non-null IsChoosen. A
        /// null IsChoosen counts as not chosen.
        /// </summary>
        private void ExpandChoosenOptions()
        {
            treeList.NodesIterator.Do(node =>
            {
                var option = (OptionRow)treeList.GetRow(node.Id);

                if (option.IsChoosen == true && option.OptionRows != null)
                {
                    if (option.OptionRows.All(childOption => childOption.IsChoosen.HasValue))
                    {
                        node.Expand();
                    }
                }
            });
        }

        /// <summary>
        /// Adds the new row to the list that directly holds the focused row, or to the root list if
        /// nothing is focused. For example, with a child of option A focused, the row goes into
        /// A.OptionRows. The row starts at 100 percent, then is selected, focused and opened for
        /// editing in the probability column.
        /// </summary>
        private void addRowBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var focusedRow = (OptionRow)treeList.GetFocusedRow();

            ICollection<OptionRow> containigList = GetContainigList(options, focusedRow) ?? options;

            var option = new OptionRow(isReadOnly)
            {
                ProbabilityPercent = 100
            };

            containigList.Add(option);

            treeList.RefreshDataSource();

            TreeListNode newNode = treeList.FindNode(node => treeList.GetDataRecordByNode(node) == option);

            treeList.ClearSelection();
            treeList.SelectNode(newNode);
            treeList.SetFocusedNode(newNode);
            treeList.FocusedColumn = probabilityTreeListColumn;
            treeList.ShowEditor();
        }

        /// <summary>
        /// Removing nodes through the tree also removes them from the bound lists; NodeChanged and
        /// SelectionChanged then refresh the button states.
        /// </summary>
        private void deleteRowsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.DeleteSelectedNodes();
        }

        private void editBonusBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddEditBonus();
        }

        /// <summary>
        /// A row with no bonus invokes the Add delegate, and a row with a bonus invokes Edit. If
        /// the delegate is not assigned, nothing happens. The result comes back through the
        /// BonusSettingAdded or BonusSettingEdited event, which calls BonusSettingEdited.
        /// </summary>
        private void AddEditBonus()
        {
            var focusedOption = treeList.GetFocusedRow() as OptionRow;

            if (focusedOption == null)
            {
                return;
            }

            BLBaseBonusSetting bonus = focusedOption.GetBonus();

            if (bonus == null)
            {
                randomPrizeBean.BonusSettingsBean.Add?.Invoke(this);
            }
            else
            {
                randomPrizeBean.BonusSettingsBean.Edit?.Invoke(bonus, this);
            }
        }

        /// <summary>
        /// Applies the returned setting to whichever row is focused when the event fires. It then
        /// closes any open cell editor and refreshes so the new description is shown.
        /// </summary>
        private void BonusSettingEdited(BLBaseBonusSetting bonusSetting)
        {
            var focusedOption = (OptionRow)treeList.GetFocusedRow();

            focusedOption.SetBonus(bonusSetting, randomPrizeBean.BonusSettingsBean.BonusSettingsData);

            treeList.CloseEditor();
            treeList.RefreshDataSource();
        }

        /// <summary>
        /// Colours each footer against its own sibling group: the parent's children, or the root
        /// nodes. For example, three siblings of 33.3333 sum to 99.9999 and show in red, while 60
        /// and 40 show in the default colour.
        /// </summary>
        private void treeList_CustomDrawRowFooterCell(object sender, CustomDrawRowFooterCellEventArgs e)
        {
            if (e.Column != probabilityTreeListColumn)
            {
                return;
            }

            TreeListNodes nodes = e.Node.ParentNode != null
                ? e.Node.ParentNode.Nodes
                : treeList.Nodes;

            object summaryValue = treeList.GetGroupSummaryValue(probabilityTreeListColumn, nodes);

            e.Appearance.ForeColor = summaryValue.Equals(100m) ? Color.Empty : Color.Red;
        }

        /// <summary>
        /// Accepts probabilities in the range 0 &lt; value ≤ 100. The error text is set every time
        /// but only shown when Valid is false; values that are not decimal are left unchecked.
        /// </summary>
        private void treeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (treeList.FocusedColumn != probabilityTreeListColumn)
            {
                return;
            }

            if (e.Value is decimal value)
            {
                e.Valid = value > 0 && value <= 100;
                e.ErrorText = "Probability must be more than 0,0001 and less than 100";
            }
        }

        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            popupMenu.ShowPopup(treeList.PointToScreen(e.Point));
        }

        private void treeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            UpdateAddButtonEnabled();
        }

        /// <summary>
        /// Add row is off in read-only mode, on for an empty tree and off when no row is focused.
        /// Otherwise it is on while the focused row's sibling list has fewer than 9 entries, so a
        /// row with 9 siblings including itself disables it.
        /// </summary>
        private void UpdateAddButtonEnabled()
        {
            if (isReadOnly)
            {
                addRowBarButtonItem.Enabled = false;
                return;
            }

            if (treeList.Nodes.Count == 0)
            {
                addRowBarButtonItem.Enabled = true;
                return;
            }

            var focusedOption = (OptionRow)treeList.GetFocusedRow();

            if (focusedOption == null)
            {
                addRowBarButtonItem.Enabled = false;
                return;
            }

            ICollection<OptionRow> containigList = GetContainigList(options, focusedOption);

            addRowBarButtonItem.Enabled = containigList.Count < MAX_OPTION_COUNT;
        }

        /// <summary>
        /// Depth-first search for the list that directly contains desired. It returns null when
        /// verifiable is null or no nested list holds the row. For example, for a grandchild it
        /// returns its parent's OptionRows list, not the root list.
        /// </summary>
        private static ICollection<OptionRow> GetContainigList(ICollection<OptionRow> verifiable, OptionRow desired)
        {
            if (verifiable == null)
            {
                return null;
            }

            if (verifiable.Contains(desired))
            {
                return verifiable;
            }

            return verifiable.Select(option => GetContainigList(option.OptionRows, desired)).FirstOrDefault(result => result != null);
        }

        private void treeList_SelectionChanged(object sender, EventArgs e)
        {
            deleteRowsBarButtonItem.Enabled = !isReadOnly && treeList.Selection.Count > 0;
        }

        /// <summary>
        /// Edit bonus requires editable mode and a focused OptionRow.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateAddButtonEnabled();
            editBonusBarButtonItem.Enabled = !isReadOnly && treeList.GetFocusedRow() is OptionRow;
        }

        /// <summary>
        /// Only editable bonus cells get the clickable hyperlink; in read-only mode they keep the
        /// hypertext label.
        /// </summary>
        private void treeList_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if ((e.Column != bonusTreeListColumn) || isReadOnly)
            {
                return;
            }

            e.RepositoryItem = bonusRepositoryItemHyperLinkEdit;
        }

        /// <summary>
        /// Only an explicit false gets the grey background; rows with a null IsChoosen keep the
        /// default background.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var row = (OptionRow)treeList.GetRow(e.Node.Id);

            if (row.IsChoosen == false)
            {
                e.Appearance.BackColor = Color.FromArgb(240, 240, 240);
            }
        }

        /// <summary>
        /// An empty bonus cell shows a link that invites adding one.
        /// </summary>
        private void bonusRepositoryItemHyperLinkEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
            {
                e.DisplayText = "Add bonus";
            }
        }

        private void bonusRepositoryItemHyperLinkEdit_Click(object sender, EventArgs e)
        {
            AddEditBonus();
        }

        /// <summary>
        /// No tooltips while the copy button is disabled or options are loading. Hovering the
        /// probability footer shows the total error when the sum differs from 100. A bonus cell
        /// shows a line for each nested random-prize option, or the row's description for other
        /// bonus types. A tooltip already set whose text equals the row's Error is kept.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!copyBarButtonItem.Enabled || isOptionsLoading)
            {
                e.Info = null;
                return;
            }

            TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);

            if ((hitInfo.InRowFooter) && hitInfo.Column == probabilityTreeListColumn)
            {
                object summaryValue = treeList.GetSummaryValue(probabilityTreeListColumn);
                if (summaryValue != null && !summaryValue.Equals(100m))
                {
                    e.Info = new ToolTipControlInfo(summaryValue, TOTAL_ERROR);
                }
            }

            if(!hitInfo.InRowCell || hitInfo.Column != bonusTreeListColumn)
            {
                return;
            }

            var option = treeList.GetRow(hitInfo.Node.Id) as OptionRow;
            if (option == null)
            {
                return;
            }

            BLBaseBonusSetting bonus = option.GetBonus();
            if (bonus == null)
            {
                return;
            }

            if (e.Info != null && option.Error == e.Info.Text)
            {
                return;
            }

            string tooltip;
            switch (bonus)
            {
                case BLRandomPrizeBonusSetting randomPrize:
                    tooltip = GetRandomPrizeTooltip(randomPrize);
                    break;
                default:
                    tooltip = option.BonusDescription;
                    break;
            }

            e.Info = new ToolTipControlInfo(option, tooltip);
        }

        private string GetRandomPrizeTooltip(BLRandomPrizeBonusSetting randomPrize)
        {
            return GetRandomPrizeTooltip(randomPrize, randomPrizeBean.BonusSettingsBean.BonusSettingsData);
        }

        /// <summary>
        /// Builds one line per option, in ascending probability, such as "12.5% – description"; the
        /// 0.#### format drops trailing zeros. An option without a bonus gets an empty description
        /// after the dash. Being static, it needs only the bonus data, not a control instance.
        /// </summary>
        public static string GetRandomPrizeTooltip(BLRandomPrizeBonusSetting randomPrize, BonusSettingsData bonusSettingsData)
        {
            return StringUtils.GetMultiLineString
            (
                randomPrize
                    .Options
                    .OrderBy(option => option.ProbabilityPercent)
                    .Select
                    (
                        option =>
                        {
                            string bonusDescription = option.Bonus != null
                                ? GetBonusDescription(option.Bonus, bonusSettingsData)
                                : string.Empty;
                            return $"{option.ProbabilityPercent:0.####}% – {bonusDescription}";
                        }
                    ).ToList()
            );
        }

        private static string GetBonusDescription(BLBaseBonusSetting bonus, BonusSettingsData bonusSettingsData)
        {
            return new BonusSettingDescription(bonus, bonusSettingsData).ToString();
        }

        /// <summary>
        /// Passes when any tab holds text that is not whitespace. The control and value are
        /// ignored, so every name edit gets the same answer.
        /// </summary>
        private class NameValidationRule : ValidationRule
        {
            private readonly XtraTabControl tabControl;

            public NameValidationRule(XtraTabControl tabControl)
            {
                this.tabControl = tabControl;
                ErrorText = "Please fill name for at least one language";
            }

            public override bool Validate(Control control, object value)
            {
                return
                    tabControl
                        .TabPages
                        .Cast<ContentTabPage<LanguageCode, TextEdit>>()
                        .Any
                        (
                            page =>
                                !string.IsNullOrWhiteSpace(page.Content.Text)
                        );
            }
        }

        /// <summary>
        /// Checks the tree recursively: a null child list passes, an empty list fails and each
        /// sibling list must sum to exactly 100. For example, a root of 60 and 40 where the 60 has
        /// children 50 and 50 passes; children of 50 and 40 fail. An empty root list fails, so at
        /// least one option is needed.
        /// </summary>
        private class TotalValidationRule : ValidationRule
        {
            private readonly ICollection<OptionRow> options;

            public TotalValidationRule(ICollection<OptionRow> options)
            {
                this.options = options;
            }

            public override bool Validate(Control control, object value)
            {
                return Validate(options);
            }

            private static bool Validate(ICollection<OptionRow> options)
            {
                if (options == null)
                {
                    return true;
                }

                if (options.Count == 0)
                {
                    return false;
                }

                if(options.Sum(option => option.ProbabilityPercent) != 100)
                {
                    return false;
                }

                return options.All(option => Validate(option.OptionRows));
            }
        }

        /// <summary>
        /// Fails if any option at any depth has no bonus or a bonus with expired settings. Null and
        /// empty lists pass, unlike in TotalValidationRule.
        /// </summary>
        private class BonusValidationRule : ValidationRule
        {
            private readonly IList<OptionRow> options;

            public BonusValidationRule(IList<OptionRow> options)
            {
                this.options = options;
            }

            public override bool Validate(Control control, object value)
            {
                return Validate(options);
            }

            private static bool Validate(IList<OptionRow> options)
            {
                if (options == null)
                {
                    return true;
                }

                if (options.Count == 0)
                {
                    return true;
                }

                if (options.Select(option => option.GetBonus()).Any(bonus => bonus == null || bonus.HasExpiredSettings))
                {
                    return false;
                }

                return options.All(prize => Validate(prize.OptionRows));
            }
        }
    }
}
