/*
 * Adds radio-button reset choices to the reset dialog; callers add captions, then read the chosen
 * position through ResetParameterIndex.
 */
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    public partial class ResetSlotGameForm : ResetGameMachineForm
    {
        public ResetSlotGameForm()
        {
            InitializeComponent();
        }

        public void AddResetParameter(string paramCaption)
        {
            var item = new RadioGroupItem();
            item.Description = paramCaption;
            resetOptonsRG.Properties.Items.Add(item);
            // Every add moves the selection back to the first item, so the first option added
            // stays the default.
            resetOptonsRG.SelectedIndex = 0;
        }

        public int ResetParameterIndex { get { return resetOptonsRG.SelectedIndex; } }
    }
}
