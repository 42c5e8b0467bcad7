/*
 * Builds a grouped, checkable list on a DevExpress tree with two levels: each dictionary key
 * becomes a bold root node and its values become child nodes. Once the nodes are loaded, the
 * control sizes itself to fit their text and row count. It also decides whether to show the search
 * box and the All/None/Invert links. Typing in the search box calls FilterNodes, and the filter
 * keeps every child whose text contains the search text, case-insensitively, and every root that
 * matches or has a matching child. The custom-draw handlers paint roots with a colored band, gray
 * out roots that do not match, and highlight each match inside node text.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;


using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Drawing;
using TreeListHitTest = DevExpress.XtraTreeList.TreeListHitTest;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes.Operations;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    public partial class BaseGroupedListBoxControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Upper limit on the control's height, in pixels, applied by ResizeHeight once the rows
        /// need more room than this.
        /// </summary>
        private const int DEFAULT_HEIGHT = 400;
        
        /// <summary>
        /// Lower limit on the control's width, in pixels, applied by ResizeWidth when the measured
        /// content is narrower.
        /// </summary>
        private const int DEFAULT_WIDTH = 180;
        /// <summary>
        /// Gap added after the check box glyph when measuring how wide the value column must be.
        /// </summary>
        private const int CHECK_BOX_OFFSET = 4;
        /// <summary>
        /// AddNodes shows the search box only when roots and children together number at least this
        /// many.
        /// </summary>
        private const int TREE_ITEMS_COUNT_THRESHOLD = 10;

        /// <summary>
        /// Format for a "checked/total" count; only the sizing in CalcCheckColumnWidth uses it
        /// here, with "00" in both slots.
        /// </summary>
        protected const string CHECKED_NODES_COUNT = "({0}/{1})";

        /// <summary>
        /// Root description used in single selection mode, holding just the number of children.
        /// </summary>
        private const string SINGLE_CHECKED_NODES_COUNT = "({0})";

        /// <summary>
        /// Set by subclasses through SetSingleSelectionMode, and must be set before AddNodes to
        /// take effect there. It changes root descriptions, focus handling and the search box
        /// anchor.
        /// </summary>
        private bool singleSelectionMode;

        protected BaseGroupedListBoxControl()
        {
            InitializeComponent();

            // The panel behind the search box and links takes the grid skin's empty-area color, so
            // it blends with the tree below it.
            this.IncludeBarManager();

            var skin = GridSkins.GetSkin(this.treeList.LookAndFeel);
            var key = GridSkins.SkinGridEmptyArea;
            var emptyAreaElement = skin[key];
            this.itemsSelectionPanelControl.BackColor = emptyAreaElement.Color.BackColor;

            this.itemsNotFoundLabelControl.Font = new Font(this.itemsNotFoundLabelControl.Font, FontStyle.Italic);
            // Must follow the font change. ShowItemsNotFound(false) hides the label no matter what
            // text it holds.
            this.ShowItemsNotFound(false);

            // A null text hides the search box, through the ItemsNotFoundText setter, until
            // AddNodes decides visibility by item count.
            this.ItemsNotFoundText = null;
            this.Sorted = SortOrder.None;
            this.ShowClearAll(false);
        }

        /// <summary>
        /// Text shown when a search leaves no visible nodes. Setting it to null or empty also hides
        /// the search box and keeps the label hidden.
        /// </summary>
        public string ItemsNotFoundText
        {
            get
            {
                return this.itemsNotFoundLabelControl.Text;
            }
            set
            {
                this.itemsNotFoundLabelControl.Text = value;
                this.searchButtonEdit.Visible = !String.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Sorting is done by the tree itself on the value column; SortOrder.None keeps the order
        /// in which nodes were appended.
        /// </summary>
        public SortOrder Sorted
        {
            get 
            { 
                return valueTreeListColumn.SortOrder;
            }
            set
            {
                valueTreeListColumn.SortOrder = value;
            }
        }

        protected void SetSingleSelectionMode(bool singleSelectionMode)
        {
            this.singleSelectionMode = singleSelectionMode;
        }

        /// <summary>
        /// Top-level (root) nodes of the tree, exposed for subclasses.
        /// </summary>
        protected TreeListNodes Nodes 
        {
            get
            {
                return treeList.Nodes;
            }
        }

        protected CustomTreeList TreeList
        {
            get
            {
                return treeList;
            }
        }

        /// <summary>
        /// The All, None, Invert and Clear All links are exposed so owners can attach click
        /// handlers; this class only shows or hides them.
        /// </summary>
        public HyperLinkEdit InvertHyperLinkEdit
        {
            get
            {
                return invertHyperLinkEdit;
            }
        }

        public HyperLinkEdit NoneHyperLinkEdit
        {
            get
            {
                return noneHyperLinkEdit;
            }
        }

        public HyperLinkEdit AllHyperLinkEdit
        {
            get
            {
                return allHyperLinkEdit;
            }
        }

        public HyperLinkEdit ClearAllHyperLinkEdit
        {
            get
            {
                return clearAllHyperLinkEdit;
            }
        }

        protected void ShowClearAll(bool show)
        {
            clearAllHyperLinkEdit.Visible = show;
        }

        protected virtual void ShowLink(bool showLink)
        {
            linksPanelControl.Visible = showLink;
        }

        /// <summary>
        /// The links are shown only while no search text is entered.
        /// </summary>
        protected virtual bool GetShowLink()
        {
            return String.IsNullOrEmpty(SearchText);
        }

        private string SearchText
        {
            get
            {
                return searchButtonEdit.SearchText;
            }
            set
            {
                searchButtonEdit.SearchText = value;
            }
        }

        protected void EnableFiltering(bool enabled)
        {
            this.treeList.OptionsBehavior.EnableFiltering = enabled;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: each key becomes a root, and its list items become
        /// children in list order. Filtering is switched off while nodes are appended, and the
        /// finally block turns it back on even if appending throws. count totals roots plus
        /// children. For example, 2 keys with 4 values each give 10, which reaches the threshold
        /// and shows the search box.
        /// </summary>
        public void AddNodes<T, V>(IReadOnlyDictionary<T, IReadOnlyList<V>> dictionary)
        {
            this.treeList.Nodes.Clear();
            var count = 0;
            try
            {
                this.EnableFiltering(false);
                foreach (var kvp in dictionary)
                {
                    count++;
                    var value = kvp.Key;
                    var rootTreeListNode = this.AppendNode(value, null);
                    foreach (var otherValue in kvp.Value)
                    {
                        count++;
                        this.AppendNode(otherValue, rootTreeListNode);
                    }

                    // In single selection mode each root's second column shows its child count, so
                    // a root with 3 children displays "(3)".
                    if (singleSelectionMode)
                    {
                        this.SetRoot(rootTreeListNode, rootTreeListNode.Nodes.Count);
                    }
                }

                // With a single group there is nothing to choose between, so every node is
                // expanded.
                if (this.Nodes.Count == 1)
                {
                    this.treeList.ExpandAll();
                }
            }
            finally
            {
                this.EnableFiltering(true);    
            }

            // Clears focus so that no child appears picked before the user chooses one.
            if (singleSelectionMode)
            {
                treeList.FocusedNode = null;
            }
            // Width must be computed after all nodes exist, because it measures every node's text.
            this.ResizeWidth();
            this.ResizeHeight();

            var showSearchEdit = count >= TREE_ITEMS_COUNT_THRESHOLD;
            this.searchButtonEdit.Visible = showSearchEdit;
            var showLink = GetShowLink();
            this.ShowLink(GetShowLink());

            // The whole top panel is hidden when neither the search box nor the links would be
            // visible, so the tree moves up into the freed row.
            var showItemsSelectionPanel = showSearchEdit || showLink;
            this.itemsSelectionPanelControl.Visible = showItemsSelectionPanel;

            this.EnableFiltering(true);
        }

        /// <summary>
        /// Collects only the children's values, in tree order, and skips the roots (the dictionary
        /// keys). An empty tree yields an empty list.
        /// </summary>
        public IList GetValues()
        {
            var values = new List<object>();
            foreach (TreeListNode rootNode in this.Nodes)
            {
                foreach (TreeListNode node in rootNode.Nodes)
                {
                    values.Add(this.GetValue(node));
                }
            }
            return values;
        }

        /// <summary>
        /// Each node stores a single value, in the value column, as set by AppendNode.
        /// </summary>
        protected object GetValue(TreeListNode node)
        {
            return node[this.valueTreeListColumn];
        }

        /// <summary>
        /// The one-element array fills the first column only; the count column stays empty until
        /// SetRoot writes it.
        /// </summary>
        private TreeListNode AppendNode(object value, TreeListNode parentNode)
        {
            return this.treeList.AppendNode(new[] { value }, parentNode);
        }

        /// <summary>
        /// Recursively measures every node at every depth and adds one required width per node to
        /// nodesWidths. Each width is indent offset, plus one tree level, plus the check box, plus
        /// the text width; roots are measured in bold. For example, with a level width of 18, a
        /// check box of 17 and root text 50 wide, the root needs 0+18+17+50=85. A child whose text
        /// is 40 wide needs 18+18+17+40=93.
        /// </summary>
        private void CalcNodeValuesWidths(int checkBoxWidth, ICollection<int> nodesWidths, TreeListNodes nodes, int nodeOffset)
        {
            var treeLevelWidth = treeList.TreeLevelWidth;
            var defFont = this.treeList.Appearance.Row.Font;
            var boldFont = new Font(defFont, FontStyle.Bold);
            using (var g = this.treeList.CreateGraphics())
            {
                foreach (TreeListNode node in nodes)
                {
                    // Roots have no parent and are drawn bold by treeList_CustomDrawNodeCell, so
                    // they are measured in bold here as well.
                    var font = node.ParentNode != null ? defFont : boldFont;
                    var value = GetValue(node).ToString();
                    var width = (int)Math.Ceiling(g.MeasureString(value, font).Width);
                    nodesWidths.Add(nodeOffset + treeLevelWidth + checkBoxWidth + width);
                    if (node.Nodes.Count != 0)
                    {
                        CalcNodeValuesWidths(checkBoxWidth, nodesWidths, node.Nodes, nodeOffset + treeLevelWidth);    
                    }
                }
            }
        }

        private int CalcValueColumnWidth()
        {
            var checkBoxWidth = 0;
            // Check box space is added only when the tree shows check boxes. The glyph size comes
            // from a print CheckBoxBrick, plus CHECK_BOX_OFFSET.
            if (treeList.OptionsView.ShowCheckBoxes)
            {
                var checkBoxBrick = new CheckBoxBrick();
                var checkBoxSize = checkBoxBrick.GlyphSize;
                checkBoxWidth += (int)checkBoxSize.Width + CHECK_BOX_OFFSET;    
            }

            var nodesWidths = new List<int>();
            this.CalcNodeValuesWidths(checkBoxWidth, nodesWidths, Nodes, 0);
            // The widest node sets the width of the value column.
            return BLHelper.Max<int>(nodesWidths);
        }

        private int CalcCheckColumnWidth()
        {
            // Measures a sample "(00/00)" label, so the count column fits counts of up to two
            // digits in each slot.
            var countLabel = String.Format(CHECKED_NODES_COUNT, "00", "00");
            var font = this.treeList.Appearance.Row.Font;
            using (var g = this.treeList.CreateGraphics())
            {
                var size = g.MeasureString(countLabel, font);
                return (int)Math.Ceiling(size.Width);
            }
        }

        /// <summary>
        /// Sets both column widths, then sums margins, the tree's fixed line width, both columns
        /// and a vertical scrollbar width. The result is the control width unless it is no more
        /// than DEFAULT_WIDTH, in which case DEFAULT_WIDTH is used.
        /// </summary>
        private void ResizeWidth()
        {
            var valueColumnWidth = CalcValueColumnWidth();
            this.valueTreeListColumn.Width = valueColumnWidth;

            var checkColumnWidth = CalcCheckColumnWidth();
            this.checkedNodesCountTreeListColumn.Width = checkColumnWidth;

            var newWidth = this.tableLayoutPanel.Margin.Horizontal + this.treeList.Margin.Horizontal + this.treeList.FixedLineWidth + valueColumnWidth + checkColumnWidth + SystemInformation.VerticalScrollBarWidth;
            if (newWidth <= DEFAULT_WIDTH)
            {
                // In single selection mode on a narrow control, the search box is anchored to the
                // right edge and no longer stretches.
                if (singleSelectionMode)
                {
                    this.searchButtonEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                }
                this.Width = DEFAULT_WIDTH;    
            }
            else
            {
                this.Width = newWidth;
            }
        }

        /// <summary>
        /// Gives every node, expanded or not, a row of font height + 5 pixels, and budgets 3 more
        /// pixels per node. For example, with the tree at Y=46, a font 13 high and 10 nodes, the
        /// height is 46 + 21*10 = 256. That is under 400, so the height becomes 256 and every node
        /// is expanded. With 17 nodes the sum is 403, so the height is capped at 400.
        /// </summary>
        private void ResizeHeight()
        {
            var newHeight = treeList.Location.Y;
            var rowHeight = treeList.Font.Height + 5;
            treeList.RowHeight = rowHeight;
            var nodesCount = treeList.AllNodesCount;
            newHeight += (rowHeight + 3) * nodesCount;
            if (newHeight < DEFAULT_HEIGHT)
            {
                this.Height = newHeight;
                treeList.ExpandAll();
            }
            else
            {
                this.Height = DEFAULT_HEIGHT;
            }
        }

        /// <summary>
        /// The label shows only when it has text and show is true, so a null ItemsNotFoundText
        /// keeps it hidden.
        /// </summary>
        private void ShowItemsNotFound(bool show)
        {
            itemsNotFoundLabelControl.Visible = (!String.IsNullOrEmpty(itemsNotFoundLabelControl.Text)) && show;
        }

        private void SetRoot(TreeListNode node, int nodesCount)
        {
            var checkedNodesCountStr = String.Format(SINGLE_CHECKED_NODES_COUNT, nodesCount);
            SetRoot(node, checkedNodesCountStr);
        }

        /// <summary>
        /// Writes text into the second column of a root row; subclasses use this to set their own
        /// descriptions.
        /// </summary>
        protected void SetRoot(TreeListNode node, string description)
        {
            node[checkedNodesCountTreeListColumn] = description;
        }

        /// <summary>
        /// Returns true for every node while the search text is null or empty. Otherwise it returns
        /// whether the node's value text contains the search text, ignoring case. The node value
        /// must be non-null, because ToString is called on it.
        /// </summary>
        protected bool IsFilteredNode(TreeListNode node)
        {
            var searchText = this.SearchText;
            if (String.IsNullOrEmpty(searchText))
            {
                return true;
            }

            var val = this.GetValue(node);

            searchText = searchText.ToLower();
            return (val.ToString().ToLower().Contains(searchText));
        }

        /// <summary>
        /// Draws a top separator on every root row, and a bottom one under the last root or under
        /// an expanded root. Adjacent collapsed roots therefore share a single line.
        /// </summary>
        protected static void DrawNodeBorder(TreeListNode node, CustomDrawEventArgs e)
        {
            var gr = e.Graphics;
            var bounds = e.Bounds;
            using (Pen pen = new Pen(NODE_BORDER_COLOR))
            {
                gr.DrawLine(pen, bounds.X, bounds.Y, bounds.Right, bounds.Y);
                if ((node.NextNode == null) || (node.Expanded))
                {
                    gr.DrawLine(pen, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);        
                }
            }
        }

        private static int CalcTextSize(string s, Font font, CustomDrawEventArgs args)
        {
            return (int)args.Cache.CalcTextSize(s, font, args.Appearance.GetStringFormat(), args.Bounds.Width).Width;
        }

        /// <summary>
        /// Moves the drawing origin right by the rendered width of the first pos characters, so the
        /// substring starting at pos lines up with where it falls in the full text. The width is
        /// left at the full bounds width.
        /// </summary>
        private static Rectangle CalcSubstringBounds(string s, int pos, Rectangle bounds, Font font, CustomDrawEventArgs e)
        {
            var beforeLength = CalcTextSize(s.Substring(0, pos), font, e);
            return new Rectangle(bounds.X + beforeLength, bounds.Y, bounds.Width, bounds.Height);
        }

        /// <summary>
        /// Draws the cell text piece by piece: plain text between matches, and each match on a
        /// filled highlight rectangle. For example, with text "Alpha" and search "ph", "Al" is
        /// drawn at the start and "ph" is highlighted after the width of "Al". The loop then
        /// continues at 4, finds no further match, and draws "a" after the width of "Alph".
        /// </summary>
        private void HighlightNodeText(CustomDrawNodeCellEventArgs e, Font font)
        {
            var searchText = this.SearchText;
            var searchLen = searchText.Length;

            var str = e.CellText;
            var len = str.Length;
            var textEditViewInfo = (TextEditViewInfo)e.EditViewInfo;
            var appearance = e.Appearance;
            var fmt = appearance.GetStringFormat();
            var cache = e.Cache;
            var bounds = textEditViewInfo.Bounds;

            var startPos = 0;
            while (startPos < len)
            {
                // The search ignores case, but the highlighted text is cut from the cell text, so
                // it keeps the cell's own casing.
                var pos = str.IndexOf(searchText, startPos, StringComparison.OrdinalIgnoreCase);
                var substr = pos != -1 ? str.Substring(startPos, pos - startPos) : str.Substring(startPos);
                var b = CalcSubstringBounds(str, startPos, bounds, font, e);
                appearance.DrawString(cache, substr, b, font, fmt);
                if (pos != -1)
                {
                    var rest = str.Substring(pos, searchLen);
                    var b2 = CalcSubstringBounds(str, pos, bounds, font, e);
                    var textLen = CalcTextSize(rest, font, e);
                    var bounds2 = new Rectangle(b2.X, b2.Y, textLen, b2.Height);
                    using (Brush backgroundBrush = new SolidBrush(HIGHLIGHT_NODE_TEXT_BACK_COLOR))
                    {
                        using (Brush foregroundBrush = new SolidBrush(HIGHLIGHT_NODE_TEXT_FORE_COLOR))
                        {
                            cache.FillRectangle(backgroundBrush, bounds2);
                            appearance.DrawString(cache, rest, b2, font, foregroundBrush, fmt);
                        }    
                    }
                    // Matches do not overlap: scanning resumes right after each match.
                    startPos = pos + searchLen;
                }
                else
                {
                    startPos = len;
                }
            }
        }

        /// <summary>
        /// Custom-draws root rows in both columns and child rows in the value column only. Child
        /// cells in the count column return before Handled is set, so the tree draws them itself.
        /// </summary>
        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TreeListNode node = e.Node;
            TreeListColumn column = e.Column;
            // Child rows keep default drawing for every column except the value column.
            if ((node.ParentNode != null) && (column != this.valueTreeListColumn))
            {
                return;
            }

            var textEditViewInfo = (TextEditViewInfo)(e.EditViewInfo);
            var bounds = textEditViewInfo.Bounds;
            var appearance = e.Appearance;
            var fmt = appearance.GetStringFormat();
            var font = appearance.Font;
            var cache = e.Cache;
            var str = e.CellText;

            if (node.ParentNode != null)
            {
                if (String.IsNullOrEmpty(this.SearchText))
                {
                    appearance.DrawString(cache, str, bounds, font, appearance.GetStringFormat());    
                }
                else
                {
                    this.HighlightNodeText(e, e.Appearance.Font);
                }
                
            }
            else
            {
                if (column == this.valueTreeListColumn)
                {
                    // Only the root's value text is bold, which matches the measurement in
                    // CalcNodeValuesWidths.
                    font = new Font(font, FontStyle.Bold);
                }

                var nodeBounds = e.Bounds;
                // A root that matches gets the normal root band, and its text is highlighted while
                // a search is active. A root shown only because a child matched is drawn gray and
                // without highlighting.
                if (IsFilteredNode(node))
                {
                    using (Brush backgroundBrush = new SolidBrush(ROOT_NODE_BACK_COLOR))   
                    {
                        cache.FillRectangle(backgroundBrush, nodeBounds);
                    }

                    if (!String.IsNullOrEmpty(this.SearchText))
                    {
                        this.HighlightNodeText(e, font);            
                    }
                    else
                    {
                        appearance.DrawString(cache, str, bounds, font, fmt);
                    }
                }
                else
                {
                    using (Brush backgroundBrush = new SolidBrush(NOT_FILTERED_ROOT_NODE_BACK_COLOR))
                    {
                        cache.FillRectangle(backgroundBrush, nodeBounds);
                    }
                    using (Brush foregroundBrush = new SolidBrush(NOT_FILTERED_ROOT_NODE_FORE_COLOR))
                    {
                        appearance.DrawString(cache, str, bounds, font, foregroundBrush, fmt);
                    }
                    
                }
                DrawNodeBorder(node, e);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Paints the indent area to the left of root rows with the same band color as the root
        /// cell, so the band spans the full row. Child indents keep default drawing.
        /// </summary>
        private void treeList_CustomDrawNodeIndent(object sender, CustomDrawNodeIndentEventArgs e)
        {
            TreeListNode node = e.Node;
            if (node.ParentNode != null)
            {
                return;
            }

            var cache = e.Cache;
            var bounds = e.Bounds;
            if (IsFilteredNode(node))
            {
                using (Brush backgroundBrush = new SolidBrush(ROOT_NODE_BACK_COLOR))
                {
                    cache.FillRectangle(backgroundBrush, bounds);
                }    
            }
            else
            {
                using (Brush backgroundBrush = new SolidBrush(NOT_FILTERED_ROOT_NODE_BACK_COLOR))
                {
                    cache.FillRectangle(backgroundBrush, bounds);
                }
            }
            DrawNodeBorder(node, e);
            e.Handled = true;
        }

        /// <summary>
        /// Replaces the tree's own filtering. A child stays visible only if its own value matches.
        /// A root stays visible if it matches or if at least one child matches, so matching
        /// children are never left without their group. With empty search text every node is
        /// visible.
        /// </summary>
        private void treeList_FilterNode(object sender, FilterNodeEventArgs e)
        {
            TreeListNode node = e.Node;
            bool visible = IsFilteredNode(node);
            if ((!visible) && (node.ParentNode == null))
            {
                foreach(TreeListNode childNode in node.Nodes)
                {
                    if (IsFilteredNode(childNode))
                    {
                        visible = true;
                        break;
                    }
                }
            }
            node.Visible = visible;
            e.Handled = true;
        }

        /// <summary>
        /// After any edit the tree is filtered again, the "not found" label appears when no node is
        /// visible, and the links reappear once the search text is cleared.
        /// </summary>
        private void searchButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            // An empty string is turned into null here.
            if (this.SearchText == String.Empty)
            {
                this.SearchText = null;
            }
            treeList.FilterNodes();
            this.ShowItemsNotFound(treeList.VisibleNodesCount == 0);
            this.ShowLink(this.GetShowLink());
        }

        /// <summary>
        /// Clicking the search box icon clears the search text.
        /// </summary>
        private void searchButtonEdit_IconClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.SearchText = null;
        }

        /// <summary>
        /// Replaces the expand button on root rows with an image picked by expanded state. Index 0
        /// is used for matching roots and index 1 for roots that do not match, offset 2 pixels
        /// right and 3 pixels down. Child rows keep the default button.
        /// </summary>
        private void treeList_CustomDrawNodeButton(object sender, CustomDrawNodeButtonEventArgs e)
        {
            if (e.Node.ParentNode != null)
            {
                return;
            }
            var filtered = IsFilteredNode(e.Node);

            Image img;
            if (e.Expanded)
            {
                var imgCollection = this.expandedRootNodeImageCollection.Images;
                img = filtered ? imgCollection[0] : imgCollection[1];
            }
            else
            {
                var imgCollection = this.rootNodeImageCollection.Images;
                img = filtered ? imgCollection[0] : imgCollection[1];
            }
            var bounds = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 3, img.Width, img.Height);
            e.Graphics.DrawImage(img, bounds);
            e.Handled = true;
        }
    }
}
