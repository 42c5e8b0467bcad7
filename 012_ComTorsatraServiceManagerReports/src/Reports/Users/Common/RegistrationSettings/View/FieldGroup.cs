/*
 * An immutable pair of a display group's sort index and its name, used to bucket registration
 * fields.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	public struct FieldGroup
	{
		public FieldGroup(int index, string name)
		{
			Index = index;
			Name = name;
		}

		public int Index { get; }

		public string Name { get; }
	}
}
