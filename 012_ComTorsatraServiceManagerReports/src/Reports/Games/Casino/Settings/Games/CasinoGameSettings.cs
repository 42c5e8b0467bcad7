/*
 * Holds one casino game's editable settings: identifier, image and parameter list, plus optional
 * name, category and face.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class CasinoGameSettings : Entity
	{
		/// <summary>
		/// A null id throws; image and parameters are stored as given, and Category, Face and Name
		/// stay null with this overload.
		/// </summary>
		public CasinoGameSettings(BLBaseGUID id, byte[] image, ICollection<CasinoGameSettingsParameter> parameters)
		{
			Id = id ?? throw new ArgumentException();
			Image = image;
			Parameters = parameters;
		}

		/// <summary>
		/// Runs the three-argument constructor first, so the id check happens before the
		/// descriptive fields are set.
		/// </summary>
		public CasinoGameSettings(BLBaseGUID id, byte[] image, ICollection<CasinoGameSettingsParameter> parameters,
			string name, string category, string face) : this(id, image, parameters)
		{
			Category = category;
			Face = face;
			Name = name;
		}

		public string Category { get; }

		public string Face { get; }

		public string Name { get; }

		public byte[] Image { get; }

		public ICollection<CasinoGameSettingsParameter> Parameters { get; }
	}
}
