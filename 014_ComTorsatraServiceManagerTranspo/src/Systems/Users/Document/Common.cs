namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Users.Document.Common
{
	/// <summary>
	/// The server's numbers for a player document: its kind and its approval state.
	/// </summary>
	public enum DocumentType
	{
		Identiti,
		Address,
		Other,
		Approved,
		ApprovedOld,
		Declined,
		Waiting,
	}
}
