/*
 * A string editor without validation that masks each typed character with an asterisk.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class PasswordStringGUIConverter : StringGUIConverter
	{
		public PasswordStringGUIConverter(bool isReadOnly)
			: base(null, false, isReadOnly)
		{
			control.Properties.PasswordChar = '*';
		}
	}
}
