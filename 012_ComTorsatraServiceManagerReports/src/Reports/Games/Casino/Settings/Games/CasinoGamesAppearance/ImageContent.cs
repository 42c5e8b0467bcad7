/*
 * Wraps one image's bytes; a null array throws ArgumentNullException, while an empty array is
 * accepted.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class ImageContent
	{
		public ImageContent(byte[] image)
		{
			Image = image ?? throw new ArgumentNullException();
		}

		public byte[] Image { get; }
	}
}
