/*
 * Game settings form whose first page is the general room control. The bean fills that control,
 * and the form's Save event is routed to the control's Save.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    partial class GameRoomForm : BaseGameSettingsForm
    {
        private readonly GeneralGameRoomControl generalGameRoomControl;

        private GameRoomForm()
        {
            // InitializeComponent runs before the control is created, and the public constructor's
            // Init call needs that control to exist.
            InitializeComponent();
            generalGameRoomControl = new GeneralGameRoomControl();
        }

        public GameRoomForm(GameRoomsWizardBean bean)
            : this()
        {
            generalGameRoomControl.Init(bean);
            Save += SaveData;
        }
        
        protected override void AddPages()
        {
            // The General page is added before the base class adds its own pages.
            AddPage(generalGameRoomControl, "General");
            base.AddPages();
        }

        public GeneralGameRoomControl GeneralGameRoomControl
        {
            get { return generalGameRoomControl; }
        }

        private void SaveData()
        {
            generalGameRoomControl.Save();
        }
    }
}
