/*
 * Disable variant of the shared enable/disable action: it targets Active = false, asks the disable
 * confirmation question and requires the "Disable Rummy table group" permission.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	internal class DisableRumyTableGroupAction : EnableDisableRumyTableGroupAction
	{
		public DisableRumyTableGroupAction()
			: base(false, Resources.QUESTION_DISABLE_TABLE_GROUP)
		{
		}

		public override string GetCaption()
		{
			return "Disable table group";
		}

		protected override string Permission => "Disable Rummy table group";
	}
}
