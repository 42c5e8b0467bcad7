/*
 * Validates a level's localized names across tab pages. The level passes when at least one
 * language tab has a non-empty name.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
   internal class NameValidationRule : ValidationRule
   {
      private readonly XtraTabControl tabControl;

      public NameValidationRule(XtraTabControl tabControl)
      {
         this.tabControl = tabControl;
         ErrorText = "The Level name field must be filled in at least 1 language";
      }

      public override bool Validate(Control control, object value)
      {
         // The control and value arguments are ignored, and only the tabs are checked. The rule
         // fails when there are no tabs. The cast throws if any tab is not a ContentTabPage of
         // CompPointsLevelLocalizedNameControl.
         return tabControl.TabPages.Cast<ContentTabPage<CompPointsLevelLocalizedNameControl>>()
            .Any(page => !string.IsNullOrEmpty(page.Content.LevelName));
      }
   }
}
