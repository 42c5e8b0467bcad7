/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class GameTemplateData
	{
		public GameTemplateData()
		{
		}
	}
}
