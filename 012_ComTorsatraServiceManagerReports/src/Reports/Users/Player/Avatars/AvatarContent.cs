/*
 * Holds an avatar image either under an existing entity id or as a new named file. ReplaceImage
 * returns a new instance with the same id and the ImageReplaced flag set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars;

public class AvatarContent : Entity
{
	public string FileName { get; }

	public byte[] Image { get; }

	public bool ImageReplaced { get; }

	public AvatarContent(BLBaseGUID id, byte[] bytes)
		: base(id)
	{
		// Both arguments must be non-null, or an ArgumentNullException is thrown.
		if (id == null)
		{
			throw new ArgumentNullException();
		}
		Image = bytes ?? throw new ArgumentNullException();
	}

	public AvatarContent(string fileName, byte[] image)
	{
		// A null or empty file name throws ArgumentException, and a null image throws
		// ArgumentNullException.
		if (string.IsNullOrEmpty(fileName))
		{
			throw new ArgumentException();
		}
		FileName = fileName;
		Image = image ?? throw new ArgumentNullException();
	}

	private AvatarContent(BLBaseGUID id, byte[] image, bool imageReplaced)
		: this(id, image)
	{
		ImageReplaced = imageReplaced;
	}

	public AvatarContent ReplaceImage(byte[] bytes)
	{
		// The copy goes through the id constructor, so FileName is not carried over and stays
		// null.
		return new AvatarContent(base.Id, bytes, imageReplaced: true);
	}
}
