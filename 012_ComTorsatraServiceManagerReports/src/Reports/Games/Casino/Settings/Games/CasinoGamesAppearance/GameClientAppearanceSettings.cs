/*
 * Holds one game's appearance settings: an id and a type fixed at construction, an optional
 * reference id, name and image, and a category, remote system name and nullable enabled flag that
 * can be set later. The short constructor leaves the reference id, name and image null.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class GameClientAppearanceSettings
	{
		public GameClientAppearanceSettings(string id, CasinoGameClientAppearanceType type)
		{
			// Both a null id and an empty id throw ArgumentNullException, and the longer
			// constructor runs this check first through this(id, type).
			if (string.IsNullOrEmpty(id))
			{
				throw new ArgumentNullException();
			}

			Id = id;
			Type = type;
		}

		public GameClientAppearanceSettings(string id, CasinoGameClientAppearanceType type, BLBaseGUID referenceId, string name, byte[] image) 
			: this(id, type)
		{
			ReferenceId = referenceId;
			Name = name;
			Image = image;
		}

		public string Id { get; }

		public CasinoGameClientAppearanceType Type { get; }

		public BLBaseGUID ReferenceId { get; }

		public string Name { get; }
		
		public byte[] Image { get; }

		public string Category { get; set; }

		public string RemoteSystemName { get; set; }

		public bool? Enabled { get; set; }
	}
}
