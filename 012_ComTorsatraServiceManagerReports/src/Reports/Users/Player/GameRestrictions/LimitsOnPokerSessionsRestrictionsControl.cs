using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// Tab of the poker session loss limits in the game restrictions form: hosts the WPF view over
    /// its view model.
    /// </summary>
    internal class LimitsOnPokerSessionsRestrictionsControl : UserControl
    {
        public LimitsOnPokerSessionsRestrictionsControl(LimitsOnPokerSessionsRestrictionEditable restriction,
            IFormatProvider formatProvider, GameRestrictionsService service)
        {
            Controls.Add(new ElementHost
            {
                Dock = DockStyle.Fill,
                Child = new LimitsOnPokerSessionsRestrictionsView
                {
                    DataContext = new LimitsOnPokerSessionsRestrictionsViewModel(restriction, formatProvider, service)
                }
            });
        }
    }
}
