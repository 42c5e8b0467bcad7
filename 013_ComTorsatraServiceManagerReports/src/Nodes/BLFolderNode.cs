using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	/// <summary>
	/// Одноуровневая папка для деления репортов в дереве
	/// </summary>
	public class BLFolderNode : BLNode
	{
		/// <summary>
		/// Folders carry no report and are built only from the separator-delimited DefaultFolder
		/// paths.
		/// </summary>
		public BLFolderNode(string name) : base(name)
		{
			SetNodeIcon(NodeIcon.NTCFolder);
		}
	}
}
