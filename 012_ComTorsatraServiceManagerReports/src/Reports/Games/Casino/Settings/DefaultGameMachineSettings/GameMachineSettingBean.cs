/*
 * Holds the two flags that shape the machine settings form and two callbacks linking it to its
 * owner: the owner sets Save, and the form sets UpdateGUIAfterSaving when it is built.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    internal class GameMachineSettingBean
    {
        private bool weightFree;
        private bool jackpotEnabled;

        public bool WeightFree
        {
            get { return weightFree; }
            set { weightFree = value; }
        }

        public bool JackpotEnabled
        {
            get { return jackpotEnabled; }
            set { jackpotEnabled = value; }
        }

        public SimpleHandler Save;
        public BoolHandler UpdateGUIAfterSaving;
    }
}
