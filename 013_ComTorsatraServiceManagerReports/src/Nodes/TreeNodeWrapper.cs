using System;
using System.IO;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	/// <summary>
	/// Элемент дерева, предназначенный для сериализации в XML
	/// </summary>
	[Serializable]
	public class TreeNodeWrapper
	{
		/// <summary>
		/// Saved per report id: the node name and the serialized filter bytes.
		/// </summary>
		private string name;

		private MemoryStream _data;

		/// <summary>
		/// Имя ноды
		/// </summary>
		public string Name
		{
			get => name;
			set => name = value;
		}

		/// <summary>
		/// Данные ноды, обычно filter (сериализованный)
		/// </summary>
		public MemoryStream Data
		{
			get => _data;
			set => _data = value;
		}
	}
}
