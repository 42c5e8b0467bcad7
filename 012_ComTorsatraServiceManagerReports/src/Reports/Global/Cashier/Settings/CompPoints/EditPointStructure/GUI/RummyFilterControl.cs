/*
 * Filter panel with seat and game check lists and a min/max range control, laid out by the
 * designer part and exposed through the overridden MinMaxControl. The Add methods clear and refill
 * a list on the control's UI thread, then reapply the stored read-only flag so a list filled after
 * ReadOnly was set still matches it. The ReadOnly setter pushes that one flag to all three child
 * controls at once.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    internal partial class RummyFilterControl : PokerStoppaFilterBaseControl, IReadOnlyControl
    {
        /// <summary>
        /// Kept here so the Add methods can reapply it after refilling a list.
        /// </summary>
        private bool isReadOnly = false;

        public RummyFilterControl()
        {
            InitializeComponent();
        }

        public override MinMaxFilterControl MinMaxControl
        { get { return minMaxFilterControl; } }

        public void AddSeats(ListSelector list)
        {
            // Invoke runs the delegate synchronously on the thread that owns this control's
            // handle, so the caller waits until the list is refilled.
            Invoke(new MethodInvoker(delegate()
            {
                seatsList.CheckedListBoxControl.Items.Clear();
                CheckedComboHelper.AddComboDictionaryItems<BLBaseGUID>(list, seatsList.CheckedListBoxControl);
                this.seatsList.ReadOnly = this.isReadOnly;
            }));
        }

        /// <summary>
        /// Unlike AddSeats, this calls the helper directly rather than through Invoke.
        /// </summary>
        public void GetSeats(ListSelector list)
        {
            CheckedComboHelper.SelectItems<BLBaseGUID>(list, seatsList.CheckedListBoxControl);
        }

        public void AddGames(CheckedComboDictionaryItems<BLBaseGUID> list)
        {
            Invoke(new MethodInvoker(delegate()
            {
                gamesList.CheckedListBoxControl.Items.Clear();
                CheckedComboHelper.AddComboDictionaryItems(list, gamesList.CheckedListBoxControl);
                this.gamesList.ReadOnly = this.isReadOnly;
            }));
        }

        public void GetGames(CheckedComboDictionaryItems<BLBaseGUID> list)
        {
            CheckedComboHelper.SelectCheckedComboDictionaryItems(list, gamesList.CheckedListBoxControl);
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
        
        /// <summary>
        /// Only the three child controls are set; the inherited entity-name editor is left as it
        /// is.
        /// </summary>
        private void UpdateReadOnly()
        {
            this.seatsList.ReadOnly = this.isReadOnly;
            this.gamesList.ReadOnly = this.isReadOnly;            
            this.minMaxFilterControl.ReadOnly = this.isReadOnly;
        }
    }
}
