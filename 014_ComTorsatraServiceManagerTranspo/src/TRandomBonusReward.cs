namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TRandomBonusReward : TBonusReward
	{
		/// <summary>
		/// Gets or sets the name of random prize bonus.
		/// </summary>
		/// <value>The name.</value>
		public string name;
	}
}
