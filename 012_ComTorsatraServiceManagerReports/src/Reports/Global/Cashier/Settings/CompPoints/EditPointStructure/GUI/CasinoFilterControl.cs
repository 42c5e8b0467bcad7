/*
 * A DevExpress user control with a games check list on the left and a "Game Room" group on the
 * right holding room and machine name boxes. The text properties read and write the edits
 * directly. AddGames fills the list on the control's thread, and ReadOnly locks all three editors
 * together.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI {
    internal class CasinoFilterControl : BaseInvokeControl, IReadOnlyControl {
        private bool isReadOnly;

        private DevExpress.XtraEditors.GroupControl gameRoomGroup;
        private LabelControl gameRoomLabel;

        private CheckListInGroup gamesList;
        private TextEdit gameMachineTE;
        private TextEdit gameRoomTE;
        private LabelControl gameMachineLabel;

        public string MachineName {
            get {
                return gameMachineTE.Text;
            }
            set {
                gameMachineTE.Text = value;
            }
        }

        public string RoomName {
            get {
                return gameRoomTE.Text;
            }
            set {
                gameRoomTE.Text = value;
            }
        }

        /// <summary>
        /// The setter applies the state at once through UpdateReadOnly. The stored flag is also
        /// reused whenever games are added later.
        /// </summary>
        public bool ReadOnly {
            get {
                return isReadOnly;
            }
            set {
                isReadOnly = value;
                UpdateReadOnly();
            }
        }

        public CasinoFilterControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Both name boxes get the same input mask.
        /// </summary>
        public void SetNameMask(ValidityData value) {
            DevExpressControlHelper.SetTextEditMask(gameMachineTE, value);
            DevExpressControlHelper.SetTextEditMask(gameRoomTE, value);
        }

        /// <summary>
        /// Invoke runs the update on the control's UI thread. Read-only is set again after the
        /// items are added because CheckListInGroup disables items one by one, so new items would
        /// otherwise stay enabled.
        /// </summary>
        public void AddGames(IReadOnlyList<string> allGameCaptions, IReadOnlyList<string> gameCaptions) {
            Invoke((System.Windows.Forms.MethodInvoker)(() => {
                CheckedComboHelper.AddItems(allGameCaptions, gameCaptions, gamesList.CheckedListBoxControl);
                gamesList.ReadOnly = isReadOnly;
            }));
        }

        public IReadOnlyList<string> GetGames() {
            return CheckedComboHelper.GetItems<string>(gamesList.CheckedListBoxControl);
        }

        private void UpdateReadOnly() {
            gamesList.ReadOnly = isReadOnly;
            gameMachineTE.Properties.ReadOnly = isReadOnly;
            gameRoomTE.Properties.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// The games list takes the left 244 pixels and the group starts at x 253. Inside the group
        /// the room box sits above the machine box and comes first in tab order (1 before 3).
        /// </summary>
        private void InitializeComponent() {
            gameRoomGroup = new DevExpress.XtraEditors.GroupControl();
            gameMachineTE = new TextEdit();
            gameRoomTE = new TextEdit();
            gameMachineLabel = new LabelControl();
            gameRoomLabel = new LabelControl();
            gamesList = new CheckListInGroup();
            ((System.ComponentModel.ISupportInitialize)gameRoomGroup).BeginInit();
            gameRoomGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gameMachineTE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gameRoomTE.Properties).BeginInit();
            SuspendLayout();

            gameRoomGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gameRoomGroup.Controls.Add(gameMachineTE);
            gameRoomGroup.Controls.Add(gameRoomTE);
            gameRoomGroup.Controls.Add(gameMachineLabel);
            gameRoomGroup.Controls.Add(gameRoomLabel);
            gameRoomGroup.Location = new Point(253, 3);
            gameRoomGroup.Name = "gameRoomGroup";
            gameRoomGroup.Size = new Size(344, 144);
            gameRoomGroup.TabIndex = 1;
            gameRoomGroup.Text = "Game Room";

            gameMachineTE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gameMachineTE.Location = new Point(86, 49);
            gameMachineTE.Name = "gameMachineTE";
            gameMachineTE.Size = new Size(253, 20);
            gameMachineTE.TabIndex = 3;

            gameRoomTE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gameRoomTE.Location = new Point(86, 23);
            gameRoomTE.Name = "gameRoomTE";
            gameRoomTE.Size = new Size(253, 20);
            gameRoomTE.TabIndex = 1;

            gameMachineLabel.Location = new Point(7, 52);
            gameMachineLabel.Name = "gameMachineLabel";
            gameMachineLabel.Size = new Size(73, 13);
            gameMachineLabel.TabIndex = 2;
            gameMachineLabel.Text = "Game Machine:";

            gameRoomLabel.Location = new Point(7, 26);
            gameRoomLabel.Name = "gameRoomLabel";
            gameRoomLabel.Size = new Size(61, 13);
            gameRoomLabel.TabIndex = 0;
            gameRoomLabel.Text = "Game Room:";

            gamesList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gamesList.GroupText = "Games";
            gamesList.Location = new Point(3, 3);
            gamesList.Name = "gamesList";
            gamesList.Size = new Size(244, 144);
            gamesList.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gamesList);
            Controls.Add(gameRoomGroup);
            Name = "CasinoFilterControl";
            Size = new Size(600, 150);
            ((System.ComponentModel.ISupportInitialize)gameRoomGroup).EndInit();
            gameRoomGroup.ResumeLayout(false);
            gameRoomGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gameMachineTE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gameRoomTE.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
