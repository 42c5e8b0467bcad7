/*
 * Wraps a single checked list of games: SetGames fills it with every available game and pre-checks
 * the given ids, and the Games property reads back the ids the user has ticked. The isReadOnly
 * flag is applied to the list by the ReadOnly setter and again after each fill.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    class RemoteFilterControl : BaseInvokeControl, IReadOnlyControl
    {
        /** Controls readonly state
        */
        private bool isReadOnly = false;

        private CheckListInGroup gamesList;

        /** Initializes new instance of the RemoteFilterControl
        */
        public RemoteFilterControl()
        {
            InitializeComponent();
        }

        public void SetGames(
            IDictionary<BLBaseGUID, string> games, IReadOnlyList<BLBaseGUID> gameIds)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                // Unlike the poker filter, the list is not cleared here first and no single-entry
                // lock is applied; the list is read-only only when isReadOnly is set.
                CheckedComboHelper.AddComboDictionaryItems(
                games, gameIds, this.gamesList.CheckedListBoxControl);
                this.gamesList.ReadOnly = this.isReadOnly;
            }));
        }

        public IReadOnlyList<BLBaseGUID> Games
        {
            get
            {
                // Read directly from the list without Invoke, so it reflects the current ticks
                // rather than the gameIds passed to SetGames.
                return CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(this.gamesList.CheckedListBoxControl);
            }
        }

        /// <summary>
		/// Readonly state of the control, user can not change input values of the controls while in readonly state.
		/// </summary>
        public bool ReadOnly
        {
            set
            {
                this.isReadOnly = value;
                this.UpdateReadOnly();
            }

            get
            {
                return this.isReadOnly;
            }
        }

        /// <summary>
        /// Updates the control fields depending on their readonly state
        /// </summary>
        private void UpdateReadOnly()
        {
            this.gamesList.ReadOnly = this.isReadOnly;
        }

        private void InitializeComponent()
        {
            this.gamesList = new CheckListInGroup();
            this.SuspendLayout();
            // 
            // gamesList
            // 
            this.gamesList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gamesList.GroupText = "Games";
            this.gamesList.Location = new System.Drawing.Point(3, 3);
            this.gamesList.Name = "gamesList";
            this.gamesList.Size = new System.Drawing.Size(244, 144);
            this.gamesList.TabIndex = 0;
            // 
            // RemoteFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gamesList);
            this.Name = "RemoteFilterControl";
            this.Size = new System.Drawing.Size(600, 150);
            this.ResumeLayout(false);
        }

    }
}
