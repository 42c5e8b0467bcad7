namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Statistics.Statistics.PlayerClassification
{
	/// <summary>
	/// The server's numbers for a player attribute class, value level and type; Reports ties its own
	/// enums to them through EnumDescription.
	/// </summary>
	public enum ClassImportance
	{
		Important,
		Normal,
	}

	public enum ValueImportance
	{
		Alert,
		Major,
		Minor,
		Normal,
	}

	public enum ClassType
	{
		DepositorClassLifetime,
		DepositorClassRolling,
		FavoriteGame,
		FavoriteGameKind,
		GainlossClassLifetime,
		GainlossClassRolling,
		GamerStyle,
		RevenueClassLifetime,
		RevenueClassRolling,
		WithdrawerClassLifetime,
		WithdrawerClassRolling,
	}
}
