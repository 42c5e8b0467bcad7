/*
 * Shows a poker filter made of three checked lists (seats, limit, game) and a min/max filter,
 * placed above the name label and text box inherited from PokerStoppaFilterBaseControl. Callers
 * fill each list with an AddX call, passing every available entry and the ids to pre-check, and
 * read the checked ids back with the matching GetX. The isReadOnly flag is shared: the ReadOnly
 * setter pushes it to all four child controls, and each AddX call combines it with that list's
 * entry count.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    class PokerFilterControl : PokerStoppaFilterBaseControl, IReadOnlyControl
    {
        /** Controls readonly state
        */
        private bool isReadOnly = false;

        private CheckListInGroup seatsList;

        private CheckListInGroup limitList;

        private CheckListInGroup gamesList;

        /// <summary>
        /// Returned by the MinMaxControl override, which replaces the base property's null.
        /// </summary>
        private MinMaxFilterControl minMaxFilterControl;

        /** Initializes new instance of the PokerFilterControl
        */
        public PokerFilterControl()
        {
            InitializeComponent();
        }

        public override MinMaxFilterControl MinMaxControl => minMaxFilterControl;

        /// <summary>
        /// Sets the seats
        /// </summary>
        /// <param name="seatsDictionary">The seats dictionary</param>
        /// <param name="seats">Seats to be shown as selected</param>
        public void AddSeats(IDictionary<BLBaseGUID, string> seatsDictionary, IReadOnlyList<BLBaseGUID> seats)
        {
            // Runs through Invoke so the list is changed on the thread that owns the control;
            // Clear first drops entries left from an earlier call.
            this.Invoke((MethodInvoker)(() =>
            {
                this.seatsList.CheckedListBoxControl.Items.Clear();
                CheckedComboHelper.AddComboDictionaryItems(
                    seatsDictionary, seats, this.seatsList.CheckedListBoxControl);
                // A list with exactly one entry is locked even when the control is editable: with
                // isReadOnly false and one seat, ReadOnly becomes true; with three seats it
                // becomes false.
                this.seatsList.ReadOnly = this.isReadOnly || seatsDictionary.Count == 1;
            }));
        }

        /// <summary>
        /// Gets IDs of selected seats
        /// </summary>
        /// <returns>List of IDs</returns>
        public IReadOnlyList<BLBaseGUID> GetSeats()
        {
            // Reads the checked keys straight from the list, without Invoke, so the result
            // reflects the user's current ticks rather than the ids passed to AddSeats.
            return CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(this.seatsList.CheckedListBoxControl);
        }

        /// <summary>
        /// Sets the limits
        /// </summary>
        /// <param name="limitsDictionary">The limits dictionary</param>
        /// <param name="limits">Limits to be shown as selected</param>
        public void AddLimits(IDictionary<BLBaseGUID, string> limitsDictionary, IReadOnlyList<BLBaseGUID> limits)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                this.limitList.CheckedListBoxControl.Items.Clear();
                CheckedComboHelper.AddComboDictionaryItems(
                    limitsDictionary, limits, this.limitList.CheckedListBoxControl);
                // Same single-entry rule as the seats list.
                this.limitList.ReadOnly = this.isReadOnly || limitsDictionary.Count == 1;
            }));
        }

        /// <summary>
        /// Gets IDs of selected limits
        /// </summary>
        /// <returns>List of IDs</returns>
        public IReadOnlyList<BLBaseGUID> GetLimits()
        {
            return CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(this.limitList.CheckedListBoxControl);
        }

        /// <summary>
        /// Sets the games
        /// </summary>
        /// <param name="gamesDictionary">The games dictionary</param>
        /// <param name="games">Games to be shown as selected</param>
        public void AddGames(IDictionary<BLBaseGUID, string> gamesDictionary, IReadOnlyList<BLBaseGUID> games)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                this.gamesList.CheckedListBoxControl.Items.Clear();
                CheckedComboHelper.AddComboDictionaryItems(
                    gamesDictionary, games, this.gamesList.CheckedListBoxControl);
                this.gamesList.ReadOnly = this.isReadOnly || gamesDictionary.Count == 1;
            }));
        }

        /// <summary>
        /// Gets IDs of selected games
        /// </summary>
        /// <returns>List of IDs</returns>
        public IReadOnlyList<BLBaseGUID> GetGames()
        {
            return CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(this.gamesList.CheckedListBoxControl);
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
            // Applies isReadOnly alone, so a list locked by the single-entry rule in AddX becomes
            // editable again when ReadOnly is set to false, until the next AddX call recomputes
            // it.
            this.seatsList.ReadOnly = this.isReadOnly;
            this.limitList.ReadOnly = this.isReadOnly;
            this.gamesList.ReadOnly = this.isReadOnly;
            this.minMaxFilterControl.ReadOnly = this.isReadOnly;
        }

        /// <summary>
        /// Runs after the base constructor has created entityNameLabel and entityNameTE, so the
        /// casts below can move them to the bottom of this taller layout (y 98 and 117) and widen
        /// the text box to 590. Each SetChildIndex(…, 0) brings a control to the front, so the last
        /// call leaves minMaxFilterControl frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            seatsList = new CheckListInGroup();
            limitList = new CheckListInGroup();
            gamesList = new CheckListInGroup();
            minMaxFilterControl = new MinMaxFilterControl();
            ((System.ComponentModel.ISupportInitialize)entityNameTE.Properties).BeginInit();
            SuspendLayout();
            // 
            // entityNameLabel
            // 
            ((Control)entityNameLabel).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ((Control)entityNameLabel).Location = new System.Drawing.Point(3, 98);
            ((Control)entityNameLabel).TabIndex = 4;
            // 
            // entityNameTE
            // 
            ((Control)entityNameTE).Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((Control)entityNameTE).Location = new System.Drawing.Point(3, 117);
            ((Control)entityNameTE).Size = new System.Drawing.Size(590, 20);
            ((Control)entityNameTE).TabIndex = 5;
            // 
            // seatsList
            // 
            ((Control)seatsList).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            seatsList.GroupText = "Seats";
            ((Control)seatsList).Location = new System.Drawing.Point(3, 3);
            ((Control)seatsList).Name = "seatsList";
            ((Control)seatsList).Size = new System.Drawing.Size(143, 83);
            ((Control)seatsList).TabIndex = 0;
            // 
            // limitList
            // 
            ((Control)limitList).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            limitList.GroupText = "Limit";
            ((Control)limitList).Location = new System.Drawing.Point(152, 3);
            ((Control)limitList).Name = "limitList";
            ((Control)limitList).Size = new System.Drawing.Size(143, 83);
            ((Control)limitList).TabIndex = 1;
            // 
            // gamesList
            // 
            ((Control)gamesList).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gamesList.GroupText = "Game";
            ((Control)gamesList).Location = new System.Drawing.Point(301, 3);
            ((Control)gamesList).Name = "gamesList";
            ((Control)gamesList).Size = new System.Drawing.Size(143, 83);
            ((Control)gamesList).TabIndex = 2;
            // 
            // minMaxFilterControl
            // 
            ((Control)minMaxFilterControl).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            ((Control)minMaxFilterControl).Location = new System.Drawing.Point(451, 4);
            ((Control)minMaxFilterControl).Name = "minMaxFilterControl";
            ((Control)minMaxFilterControl).Size = new System.Drawing.Size(142, 82);
            ((Control)minMaxFilterControl).TabIndex = 6;
            // 
            // PokerFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(((Control)minMaxFilterControl));
            Controls.Add(gamesList);
            Controls.Add(limitList);
            Controls.Add(seatsList);
            MinimumSize = new System.Drawing.Size(0, 140);
            Name = "PokerFilterControl";
            Size = new System.Drawing.Size(600, 140);
            Controls.SetChildIndex((Control)seatsList, 0);
            Controls.SetChildIndex((Control)entityNameTE, 0);
            Controls.SetChildIndex((Control)entityNameLabel, 0);
            Controls.SetChildIndex(limitList, 0);
            Controls.SetChildIndex(gamesList, 0);
            Controls.SetChildIndex(((Control)minMaxFilterControl), 0);
            ((System.ComponentModel.ISupportInitialize)entityNameTE.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
