/*
 * Edits a ChinesePokerCompPointsEarnStructureBean through three child editors: a seats checklist,
 * a games checklist and a min/max point-score editor. Init copies the bean's name condition, seat
 * and game selections and score bounds into the controls. Save writes the controls' current state
 * back into a bean. ReadOnly pushes one flag to all three editors.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    internal partial class ChinesePokerFilterControl : PokerStoppaFilterBaseControl, IReadOnlyControl
    {
        bool isReadOnly;

        public ChinesePokerFilterControl()
        {
            InitializeComponent();
        }

        public override MinMaxFilterControl MinMaxControl => minMaxFilterControl;

        public void Init(IDictionary<BLBaseGUID, string> seats, IDictionary<BLBaseGUID, string> games, 
                        ChinesePokerCompPointsEarnStructureBean structure)
        {
            // Control.Invoke runs the filling on the control's UI thread and waits for it, so the
            // lists are populated when Init returns.
            Invoke(new MethodInvoker(() =>
            {
                EntityName = structure.NameCondition;
                CheckedComboHelper.AddComboDictionaryItems(seats, structure.Seats, seatsList.CheckedListBoxControl);
                // A list with exactly one option is locked even when the control is editable, e.g.
                // one seat entry with isReadOnly false still gives a read-only seat list. The
                // ReadOnly setter later assigns isReadOnly directly and replaces this lock.
                seatsList.ReadOnly = isReadOnly || seats.Count == 1;

                CheckedComboHelper.AddComboDictionaryItems(games, structure.GameTypes, gamesList.CheckedListBoxControl);
                gamesList.ReadOnly = isReadOnly || games.Count == 1;

                MinMaxControl.MinValue = structure.PointScoreFrom;
                MinMaxControl.MaxValue = structure.PointScoreTo;
            }));
        }

        public void Save(ChinesePokerCompPointsEarnStructureBean structure)
        {
            structure.NameCondition = EntityName;
            // Both selections are replaced by the checked keys, read back as BLBaseGUID like the
            // dictionary keys given to Init.
            structure.Seats = CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(seatsList.CheckedListBoxControl);
            structure.GameTypes = CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(gamesList.CheckedListBoxControl);

            // Either bound is null when its checkbox in the min/max editor is cleared.
            structure.PointScoreFrom = MinMaxControl.MinValue;
            structure.PointScoreTo = MinMaxControl.MaxValue;
        }

        public bool ReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                isReadOnly = value;
                UpdateReadOnly();
            }
        }

        private void UpdateReadOnly()
        {
            seatsList.ReadOnly = isReadOnly;
            gamesList.ReadOnly = isReadOnly;
            // The min/max editor's read-only state is set only here; Init leaves it as it is.
            minMaxFilterControl.ReadOnly = isReadOnly;
        }
    }
}
