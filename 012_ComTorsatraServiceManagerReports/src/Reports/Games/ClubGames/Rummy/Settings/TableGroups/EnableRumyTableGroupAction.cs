/*
 * Enable variant of the shared enable/disable action: it targets Active = true, asks the enable
 * confirmation question and requires the "Enable Rummy table group" permission.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	internal class EnableRumyTableGroupAction : EnableDisableRumyTableGroupAction
	{
		public EnableRumyTableGroupAction()
			: base(true, Resources.QUESTION_ENABLE_TABLE_GROUP)
		{
		}

		public override string GetCaption()
		{
			return "Enable table group";
		}

		protected override string Permission => "Enable Rummy table group";
	}
}
