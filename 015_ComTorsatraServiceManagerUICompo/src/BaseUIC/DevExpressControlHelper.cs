/*
 * Sizes DevExpress editors, copies read-only, menu and mask settings onto whole WinForms control
 * trees, and moves layout items, combo items and tree check states. The recursive walkers
 * (SetReadonly, SetStyleForReadonlyControls, IncludeBarManager) each test a control against a
 * chain of types. A control that matches a branch is changed and not descended into. Only
 * unmatched controls that have children are searched further. SetStyleForReadonlyControls styles
 * only editors that are already read-only, so it is meant to run after SetReadonly. The remaining
 * methods are independent one-shot helpers over a single editor, layout item or tree node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Data.Mask.Internal;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public static class DevExpressControlHelper
    {
        /// <summary>
        /// Asks the editor's view info for the height that fits its text at a given width. That
        /// width is the control width minus horizontal padding and, when scrollBar is true, minus
        /// the width of the skin's vertical scroll shaft image. For example, a width of 200 with
        /// padding 4+4 gives 192, and a 17 pixel shaft leaves 175.
        /// </summary>
        public static int GetMemoEditHeight(MemoEdit memoEdit, bool scrollBar = false)
        {
            var width = memoEdit.Width - memoEdit.Padding.Horizontal;
            if (scrollBar)
            {
                // The shaft width comes from the default look and feel's Editors skin, not from
                // this editor's own look and feel; if the skin has no such element, no width is
                // taken off.
                SkinElement skinElement = DevExpress.Skins.SkinManager.GetSkinElement(SkinProductId.Editors, DevExpress.LookAndFeel.UserLookAndFeel.Default, "ScrollShaftVert");
                if (skinElement != null)
                {
                    width -= skinElement.Image.Image.Width;
                }
            }
            // CalcHeight needs a GraphicsCache over a real Graphics of the control to measure
            // text; both are disposed when the height has been read.
            using (var graphics = memoEdit.CreateGraphics())
            using (var cache = new GraphicsCache(graphics))
            {
                return memoEdit.GetViewInfo().CalcHeight(cache, width);
            }
        }

        /// <summary>
        /// Measures a throwaway MemoEdit holding a given number of empty lines at its default
        /// width.
        /// </summary>
        public static int GetMemoEditHeight(int lines)
        {
            var sb = new StringBuilder();
            // lines - 1 line breaks give the requested line count, e.g. 3 lines need 2 breaks;
            // lines of 1 or less leave the text empty.
            for (var i = 0; i < lines - 1; i++)
            {
                sb.AppendLine();
            }

            var memo = new MemoEdit
            {
                Text = sb.ToString()
            };
            return GetMemoEditHeight(memo, false);
        }

        /// <summary>
        /// Extension form that always makes the children read-only; the control itself is not
        /// changed, only its Controls tree.
        /// </summary>
        public static void SetReadonly(this Control control)
        {
            SetReadonly(true, control.Controls);
        }

        public static void SetReadonly(bool isReadonly, Control control)
        {
            SetReadonly(isReadonly, control.Controls);
        }

        /// <summary>
        /// Branch order matters: IReadOnlyControl is tested first, and HyperLinkEdit is itself a
        /// BaseEdit, so it has to be caught before the BaseEdit branch.
        /// </summary>
        private static void SetReadonly(bool isReadonly, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is IReadOnlyControl)
                {
                    ((IReadOnlyControl)control).ReadOnly = isReadonly;
                }
                else if ((control is HyperLinkEdit) || (control is WebBrowser))
                {
                    control.Enabled = false;
                }
                else if (control is BaseEdit)
                {
                    ((BaseEdit)control).Properties.ReadOnly = isReadonly;
                }
                else if (control is DevExpress.XtraRichEdit.RichEditControl)
                {
                    ((DevExpress.XtraRichEdit.RichEditControl)control).ReadOnly = isReadonly;
                }
                else if (control is GridControl)
                {
                    // Only a main view that is a ColumnView has OptionsBehavior.Editable; any
                    // other view type leaves the grid as it is.
                    var mainView = ((GridControl)control).MainView as ColumnView;
                    if (mainView != null)
                    {
                        mainView.OptionsBehavior.Editable = !isReadonly;
                    }
                }
                else if (control.Controls.Count != 0)
                {
                    SetReadonly(isReadonly, control.Controls);
                }
            }
        }

        /// <summary>
        /// Gives read-only editors the background color of their container, so they look like plain
        /// text and not like an input box.
        /// </summary>
        public static void SetStyleForReadonlyControls(Control controls)
        {
            SetStyleForReadonlyControls(controls.Controls);
        }

        private static void SetStyleForReadonlyControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                var editControl = control as BaseEdit;
                // Only editors whose ReadOnly is already set at call time are styled; editors made
                // read-only later keep their normal look.
                if ((editControl != null) && editControl.Properties.ReadOnly)
                {
                    var parent = control.Parent;
                    // Inside a LayoutControl the color is taken from the control that hosts the
                    // layout control, one level further up.
                    var color = (parent is LayoutControl) ? parent.Parent.BackColor : parent.BackColor;
                    var readonlyAppearance =  editControl.Properties.AppearanceReadOnly;
                    readonlyAppearance.BackColor = color;
                    readonlyAppearance.BackColor2 = color;
                    readonlyAppearance.BorderColor = color;
                    readonlyAppearance.Options.UseBackColor = true;
                    // Without the Use flags the appearance colors set above would be ignored and
                    // the skin defaults would still paint.
                    readonlyAppearance.Options.UseBorderColor = true;
                }
                else if (control.Controls.Count != 0)
                {
                    SetStyleForReadonlyControls(control.Controls);
                }
            }
        }

        /// <summary>
        /// Creates one BarManager bound to the given control and shares it as the MenuManager of
        /// every editor, editor container and filter control below it, so their context menus come
        /// from that manager.
        /// </summary>
        public static void IncludeBarManager(this Control control)
        {
            var dxBarManager = new BarManager { Form = control };
            var controls = control.Controls;
            IncludeBarManager(dxBarManager, controls);
        }

        private static void IncludeBarManager(IDXMenuManager dxBarManager, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is BaseEdit)
                {
                    ((BaseEdit)control).MenuManager = dxBarManager;
                }
                else if (control is EditorContainer)
                {
                    ((EditorContainer)control).MenuManager = dxBarManager;
                }
                else if (control is FilterControl)
                {
                    ((FilterControl)control).MenuManager = dxBarManager;
                }
                else if (control.Controls.Count != 0)
                {
                    IncludeBarManager(dxBarManager, control.Controls);
                }
            }
        }

        /// <summary>
        /// Marks an editor as holding a changed value with a bold font and the changed-value color.
        /// The unchanged state restores a regular font and Color.Empty, which drops the explicit
        /// fore color.
        /// </summary>
        public static void SetChangedValueStyle(BaseControl edit, bool changed)
        {
            if (changed)
            {
                edit.Font = new Font(edit.Font, FontStyle.Bold);
                edit.ForeColor = UserColors.ChangedValueForeColor;
            }
            else
            {
                edit.Font = new Font(edit.Font, FontStyle.Regular);
                edit.ForeColor = Color.Empty;
            }
        }

        public static void ClearErrors(DXValidationProvider dxValidationProvider)
        {
            // The invalid controls are first copied into a list, so the loop works over a snapshot
            // taken before any error is removed.
            var invalidControls = new List<Control>(dxValidationProvider.GetInvalidControls());
            foreach (var invalidControl in invalidControls)
            {
                dxValidationProvider.RemoveControlError(invalidControl);
            }
        }

        /// <summary>
        /// Changes the control height by the difference between the group's laid-out height and the
        /// layout control's client height. A 300 pixel group in a 260 pixel client area adds 40. It
        /// then pins the minimum height to the result and clears the maximum size, since 0,0 means
        /// no limit.
        /// </summary>
        public static void AlignVerticalSize(Control control, LayoutControlGroup layoutControlGroup)
        {
            control.Height += (layoutControlGroup.ViewInfo.BoundsRelativeToControl.Height - layoutControlGroup.Owner.ClientHeight);
            control.MinimumSize = new Size(control.MinimumSize.Width, control.Height);
            control.MaximumSize = new Size(0, 0);
        }

        public static void DecreaseControlHeight(Control control, LayoutControlItem item)
        {
            // For example, a 400 pixel control with a 120 pixel item drops to 280.
            var decreaseValue = control.Height - item.Height;
            // The minimum height is lowered before Height is set, so the old minimum cannot clamp
            // the new, smaller height back up.
            control.MinimumSize = new Size(control.MinimumSize.Width, decreaseValue);
            control.Height = decreaseValue;
        }

        /// <summary>
        /// Hides the item and shrinks the hosting control by the item's height, so the freed space
        /// is not left empty. All three arguments are checked for null first.
        /// </summary>
        public static void HideLayoutControlItem(BaseLayoutItem layoutControlItem, LayoutControl layoutControl, Control control)
        {
            if (layoutControlItem == null)
            {
                throw new ArgumentNullException("layoutControlItem");
            }

            if (layoutControl == null)
            {
                throw new ArgumentNullException("layoutControl");
            }

            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            layoutControl.HideItem(layoutControlItem);
            control.Height -= layoutControlItem.Height;
        }

        public static void ShowLayoutItem(BaseLayoutItem item, bool visible)
        {
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// Both values are read before either is written; writing first would copy one value into
        /// both nodes.
        /// </summary>
        public static void SwapNodesValues(TreeListNode focusedNode, TreeListNode selectedNode, TreeListColumn treeListColumn)
        {
            var focusedNodeValue = focusedNode[treeListColumn];
            var selectedNodeValue = selectedNode[treeListColumn];
            selectedNode[treeListColumn] = focusedNodeValue;
            focusedNode[treeListColumn] = selectedNodeValue;
        }

        /// <summary>
        /// Builds a popup editor whose dropdown shows the given control at the size the control has
        /// when this is called.
        /// </summary>
        public static PopupContainerEdit CreatePopupContainerEdit(Control control)
        {
            var editor = new PopupContainerEdit();
            InitPopupContainerEdit(editor, control);
            return editor;
        }

        public static void InitPopupContainerEdit(RepositoryItemPopupContainerEdit repositoryItem, Control control)
        {
            // Each call creates a new PopupContainerControl, so re-initialising an item replaces
            // its popup and the control is re-parented into the new one.
            var popupControl = new PopupContainerControl();
            repositoryItem.AllowFocused = false;
            repositoryItem.NullText = Resources.NULL_TEXT;
            repositoryItem.ShowPopupCloseButton = false;
            repositoryItem.PopupSizeable = false;
            repositoryItem.PopupControl = popupControl;
            // Minimum and actual popup sizes are both fixed to the control's current size, and
            // PopupSizeable is off, so the control's size must be final before this call.
            repositoryItem.PopupFormMinSize = new Size(control.Width, control.Height);
            repositoryItem.PopupFormSize = new Size(control.Width, control.Height);
            popupControl.Size = new Size(control.Width, control.Height);
            popupControl.Controls.Clear();
            popupControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        public static void InitPopupContainerEdit(PopupContainerEdit editor, Control control)
        {
            InitPopupContainerEdit(editor.Properties, control);
        }

        /// <summary>
        /// Moves the selection off the current item: to the next one, or to the previous one when
        /// the current item is last. For items A, B, C, selecting C gives B and selecting B gives
        /// C. With a single item, or when the selection is not in the list, the selection becomes
        /// null.
        /// </summary>
        public static void SelectPreviousOrNextComboBoxItem(ComboBoxEdit edit)
        {
            var items = edit.Properties.Items;
            if (items.Count == 0)
            {
                return;
            }
            var itemsCollection = new LinkedList<object>(Converters.ToGenericList<object>(items));

            // Find matches by Equals and returns the first equal item, so with duplicate items the
            // neighbour is taken from the first occurrence.
            var linkedListNode = itemsCollection.Find(edit.SelectedItem);

            object nextObj = null;

            if (linkedListNode != null)
            {
                if (linkedListNode.Next != null)
                {
                    nextObj = linkedListNode.Next.Value;
                }
                else if (linkedListNode.Previous != null)
                {
                    nextObj = linkedListNode.Previous.Value;
                }
            }
            edit.SelectedItem = nextObj;
        }

        /// <summary>
        /// The selected item is captured before the selection moves, because afterwards
        /// SelectedItem already points at the neighbour. BeginUpdate/EndUpdate in finally bundle
        /// the reselection and removal into one update, even if removal throws.
        /// </summary>
        public static void RemoveSelectedComboBoxItem(ComboBoxEdit edit)
        {
            edit.Properties.BeginUpdate();
            try
            {
                var selectedItem = edit.SelectedItem;
                SelectPreviousOrNextComboBoxItem(edit);
                edit.Properties.Items.Remove(selectedItem);
            }
            finally
            {
                edit.Properties.EndUpdate();
            }
        }

        /// <summary>
        /// Sets the parent's check state from its children's states, then repeats for each ancestor
        /// up to the root. With 3 children all Checked the parent is Checked. With none Checked and
        /// none Indeterminate it is Unchecked. With 1 Checked, or any Indeterminate child, it is
        /// Indeterminate.
        /// </summary>
        public static void SetCheckedTreeListParentNodes(TreeListNode node)
        {
            var parentNode = node.ParentNode;
            if (parentNode == null)
            {
                return;
            }

            var checkedCount = 0;
            var hasIndeterminate = false;
            foreach (var child in parentNode.Nodes)
            {
                var childNode = (TreeListNode)child;
                // An Indeterminate child is not counted as checked, but it keeps the parent Indeterminate.
                if (childNode.CheckState == CheckState.Checked)
                {
                    checkedCount++;
                }
                else if (childNode.CheckState == CheckState.Indeterminate)
                {
                    hasIndeterminate = true;
                }
            }

            var childrenCount = parentNode.Nodes.Count;
            if (checkedCount == childrenCount)
            {
                parentNode.CheckState = CheckState.Checked;
            }
            else if (checkedCount == 0 && !hasIndeterminate)
            {
                parentNode.CheckState = CheckState.Unchecked;
            }
            else
            {
                parentNode.CheckState = CheckState.Indeterminate;
            }

            SetCheckedTreeListParentNodes(parentNode);
        }

        /// <summary>
        /// The short overloads use the mask as display format and forbid null input.
        /// </summary>
        public static void SetTextEditMask(this TextEdit textEdit, ValidityData validityData)
        {
            SetTextEditMask(textEdit.Properties, validityData, true, false);
        }

        public static void SetTextEditMask(this TextEdit textEdit, ValidityData validityData, bool useMaskAsDisplayFormat, bool allowNullInput = false)
        {
            SetTextEditMask(textEdit.Properties, validityData, useMaskAsDisplayFormat, allowNullInput);
        }

        public static void SetTextEditMask(this RepositoryItemTextEdit repositoryItemTextEdit, ValidityData validityData)
        {
            SetTextEditMask(repositoryItemTextEdit, validityData, true, false);
        }

        /// <summary>
        /// A RegEx rule sets a regular-expression mask and caps the text at validityData.Length.
        /// Any other rule sets a right-aligned numeric mask that hides the decimal separator when
        /// there are no decimals. In both cases RegExpMask is used as the edit mask.
        /// </summary>
        public static void SetTextEditMask(this RepositoryItemTextEdit repositoryItemTextEdit, ValidityData validityData, bool useMaskAsDisplayFormat, bool allowNullInput = false)
        {
            var mask = repositoryItemTextEdit.Mask;
            if (validityData.RegEx)
            {
                mask.MaskType = MaskType.RegEx;
                repositoryItemTextEdit.MaxLength = validityData.Length;
            }
            else
            {
                mask.MaskType = MaskType.Numeric;
                repositoryItemTextEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                repositoryItemTextEdit.MaskSettings.Configure<MaskSettings<MaskType>.Numeric>().AutoHideDecimalSeparator = true;
            }

            mask.EditMask = validityData.RegExpMask;
            mask.UseMaskAsDisplayFormat = useMaskAsDisplayFormat;
            repositoryItemTextEdit.AllowNullInput = allowNullInput ? DefaultBoolean.True : DefaultBoolean.False;
            // When null input is allowed, an empty editor shows the shared null text as its
            // prompt; otherwise the prompt is empty.
            repositoryItemTextEdit.NullValuePrompt = allowNullInput ? Resources.NULL_TEXT : string.Empty;
        }

        /// <summary>
        /// Sets up a single-line, manually edited token editor where comma or semicolon end a
        /// token. The ValidateToken handler trims each entered description and accepts every token,
        /// so free text always becomes a token.
        /// </summary>
        public static void InitTokenEdit(this TokenEdit tokenEdit)
        {
            var properties = tokenEdit.Properties;
            properties.AutoHeightMode = TokenEditAutoHeightMode.Manual;
            properties.DropDownShowMode = TokenEditDropDownShowMode.Outlook;
            properties.EditMode = TokenEditMode.Manual;
            properties.MaxExpandLines = 1;
            properties.PopupSizeable = false;
            properties.Separators.AddRange(new [] { ",", ";" });
            properties.TokenPopulateMode = TokenEditTokenPopupateMode.Single;
            properties.ValidateToken += (sender, e) =>
            {
                e.Description = e.Description.Trim();
                e.IsValid = true;
            };
        }

        /// <summary>
        /// Replaces all existing tokens with one token per tag; duplicate tags become duplicate
        /// tokens.
        /// </summary>
        public static void AddTokens(IEnumerable<string> tags, TokenEdit tokenEdit)
        {
            var tokenEditTokenCollection = tokenEdit.Properties.Tokens;
            tokenEditTokenCollection.Clear();
            tokenEditTokenCollection.AddRange(tags.Select(tag => new TokenEditToken(tag)));
        }

        /// <summary>
        /// Attaches the popup-closing handler to the control and every descendant. Each call adds
        /// another subscription, so calling it twice on the same tree makes the handler run twice
        /// per click.
        /// </summary>
        public static void SetMouseDownEvent(this Control control)
        {
            control.MouseDown += control_MouseDown;
            if (control.Controls.Count == 0)
            {
                return;
            }
            foreach (var childControl in control.Controls)
            {
                SetMouseDownEvent((Control)childControl);
            }
        }

        private static void control_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press in a hooked control calls PopupMenuManager.CloseAllPopups, closing
            // open WPF bar popup menus.
            DevExpress.Xpf.Bars.PopupMenuManager.CloseAllPopups();
        }

        public static void ConfigureDefaultToolTip(this DevExpress.Utils.ToolTipController toolTipController)
        {
            // int.MaxValue as the auto-pop delay keeps a tooltip up until the pointer leaves
            // instead of letting it time out.
            toolTipController.AutoPopDelay = int.MaxValue;
            toolTipController.KeepWhileHovered = true;
            toolTipController.AllowHtmlText = true;
        }

        /// <summary>
        /// Format numeric grid column 
        /// Example: 0 - w/o precision, "n2" - 2 digits after "."
        /// </summary>
        /// <param name="gridColumn"></param>
        /// <param name="format"></param>
        public static void SetNumericFormatString(this GridColumn gridColumn, string format)
        {
            gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn.DisplayFormat.FormatString = format;
        }
    }
}
