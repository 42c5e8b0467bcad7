/*
 * Builds a set of check boxes, one per player column, laid out in one or two columns, and reports
 * which column GUIDs stay checked. Init measures the groups and picks the group that ends the
 * first column. AddActivePlayersListColumns creates one inner panel per group and records the
 * check box height. Init then sizes the outer top-down panel so it wraps at that group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    internal partial class PlayerVisibleColumnsControl : XtraUserControl
    {
        /// <summary>
        /// Maps each column GUID to its check box. It is null until Init runs, so the link handlers
        /// and GetSelectedPlayersColumns need Init to have run first.
        /// </summary>
        private IDictionary<BLBaseGUID, CheckEdit> columnsEditors;
        /// <summary>
        /// Height of one row, taken from the first check box created; it is the unit for group gaps
        /// and for the panel height.
        /// </summary>
        private int checkBoxHeight;

        public PlayerVisibleColumnsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows a stack of groups takes: every item plus one blank row between neighbouring groups.
        /// For [3, 2] this is 4 + 3 - 1 = 6; an empty list yields -1.
        /// </summary>
        private static int GroupsSum(List<int> items)
        {
            return items.Sum(item => item + 1) - 1;
        }

        /// <summary>
        /// Picks the group that ends the first column so both columns are as close in height as
        /// possible. For [3, 2, 4]: index 0 gives 3 against 7, index 1 gives 3+1+2 = 6 against 4,
        /// and index 2 gives 11 against -1, so it returns 1. Ties go to the earliest index.
        /// </summary>
        private static int FindWrapGroupIndex(List<int> groups)
        {
            int leftSideItemsCount = 0;
            int groupIndex = 0;

            List<int> groupsWeightDifferences = new List<int>();

            foreach (int group in groups)
            {
                leftSideItemsCount += group;
                int rightSideItemsCount = GroupsSum(groups.Skip(groupIndex + 1).ToList());
                groupsWeightDifferences.Add(Math.Abs(rightSideItemsCount - leftSideItemsCount));
                // Counts the gap row after this group before the next group joins the left side.
                leftSideItemsCount++;
                groupIndex++;
            }

            int minWeightDifference = groupsWeightDifferences.Min();
            return groupsWeightDifferences.IndexOf(minWeightDifference);
        }

        public void Init(IReadOnlyList<BLIdentifiableValuesGroup> groupsConfig)
        {
            int wrapGroupIndex;
            int maxGroupValuesInColumn;

            if (groupsConfig.Count == 1)
            {
                wrapGroupIndex = 0;
                maxGroupValuesInColumn = groupsConfig.First().Values.Count;
            }
            else if (groupsConfig.Count > 1)
            {
                var groupsCheckboxesCounts = groupsConfig
                    .Select(activePlayersListColumnsGroup => activePlayersListColumnsGroup.Values.Count)
                    .ToList();

                wrapGroupIndex = FindWrapGroupIndex(groupsCheckboxesCounts);


                // Column heights in rows, gaps included; for [3, 2, 4] wrapped at 1 they are 6 and
                // 4, so the panel gets 6 rows.
                int firstColumnSum = GroupsSum(groupsCheckboxesCounts.Take(wrapGroupIndex + 1).ToList());
                int secondColumnSum = GroupsSum(groupsCheckboxesCounts.Skip(wrapGroupIndex + 1).ToList());

                maxGroupValuesInColumn = Math.Max(firstColumnSum, secondColumnSum);
            }
            else
            {
                throw new TorsatraException("Player column groups count cant'be zero");
            }

            // Must run before the height math below, because it is what sets checkBoxHeight.
            AddActivePlayersListColumns(wrapGroupIndex, groupsConfig);

            // Keeps the space the links take above the panel, then makes the panel exactly as tall
            // as the taller column, so the top-down flow wraps right after the wrap group.
            int currentHeight = Height - flowLayoutPanel.Height;

            flowLayoutPanel.Height = maxGroupValuesInColumn * checkBoxHeight;

            Height = currentHeight + flowLayoutPanel.Height;
        }

        private void AddActivePlayersListColumns(int wrapGroupIndex, IReadOnlyList<BLIdentifiableValuesGroup> groups)
        {
            int checkBoxIndex = 0;
            int groupIndex = 0;
            columnsEditors = new Dictionary<BLBaseGUID, CheckEdit>();
            var lastGroup = groups.Last();

            foreach (BLIdentifiableValuesGroup group in groups)
            {
                FlowLayoutPanel flowLayoutPanelInstance = new FlowLayoutPanel
                {
                    FlowDirection = FlowDirection.TopDown,
                    WrapContents = false,
                    Margin = new Padding(0, 0, 0, 0)
                };

                foreach (KeyValuePair<BLBaseGUID, string> value in group.Values)
                {
                    // Each box starts checked, so by default every column is selected.
                    CheckEdit checkEdit = new CheckEdit()
                    {
                        Name = "checkEdit" + checkBoxIndex,
                        Margin = new Padding(0, 0, 5, 0),
                        Checked = true
                    };

                    flowLayoutPanelInstance.Controls.Add(checkEdit);

                    checkEdit.Properties.Caption = value.Value;
                    checkEdit.Properties.AutoWidth = true;

                    if (checkBoxHeight == 0)
                    {
                        checkBoxHeight = checkEdit.Height;
                    }

                    // A GUID that appears twice across groups makes Add throw.
                    columnsEditors.Add(value.Key, checkEdit);
                    checkBoxIndex++;
                }

                // This bottom margin is the gap row GroupsSum counts. The last group and the wrap
                // group each end a column, so they get none.
                if (group != lastGroup && groupIndex != wrapGroupIndex)
                {
                    flowLayoutPanelInstance.Margin += new Padding(0, 0, 0, checkBoxHeight);
                }

                flowLayoutPanelInstance.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                flowLayoutPanelInstance.AutoSize = true;

                this.flowLayoutPanel.Controls.Add(flowLayoutPanelInstance);

                groupIndex++;
            }
        }

        public ICollection<BLBaseGUID> GetSelectedPlayersColumns()
        {
            return columnsEditors
                .Where(pair => pair.Value.Checked)
                .Select(pair => pair.Key)
                .ToList();
        }

        private void selectAllHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the click handled so the editor skips its default link handling.
            e.Handled = true;

            foreach (CheckEdit checkbox in columnsEditors.Values)
            {
                checkbox.Checked = true;
            }
        }

        private void selectNoneHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            foreach (CheckEdit checkbox in columnsEditors.Values)
            {
                checkbox.Checked = false;
            }
        }
    }
}
