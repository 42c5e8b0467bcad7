namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	/// <summary>
	/// Holds three integer timing settings: an action timeout plus initial and additional time
	/// banks.
	/// </summary>
	internal class GameSpeed
	{
		public int ActionTimeout { get; set; }

		public int AdditionalTimeBank { get; set; }

		public int InitialTimeBank { get; set; }
	}
}
