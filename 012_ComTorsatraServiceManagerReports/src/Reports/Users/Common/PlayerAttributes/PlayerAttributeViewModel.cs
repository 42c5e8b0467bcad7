/*
 * Turns a PlayerAttribute into display values. A free-text attribute shows only its text, while a
 * codified one shows the chosen value's name and importance.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	internal class PlayerAttributeViewModel : BaseViewModel
	{
		public PlayerAttributeViewModel(PlayerAttribute attribute)
		{
			if (attribute.PossibleValue == null)
				ValueName = attribute.TextValue;
			else
			{
				// The short name is kept only for attributes of Normal importance and stays null
				// for the others; for free-text attributes ValueImportance keeps its default.
				ValueShortName = attribute.AttributeImportance == PlayerAttributeImportance.Normal
					? attribute.PossibleValue.ShortName
					: null;
				ValueImportance = attribute.PossibleValue.Importance;
				ValueName = attribute.PossibleValue.Name;
			}

			AttributeTypeName = attribute.AttributeTypeName;
			GroupId = attribute.GroupId;
		}

		public string ValueShortName { get; }
		public PlayerAttributeValueImportance ValueImportance { get; }
		public string ValueName { get; }
		public string AttributeTypeName { get; }
		public BLBaseGUID GroupId { get; set; }
	}
}
