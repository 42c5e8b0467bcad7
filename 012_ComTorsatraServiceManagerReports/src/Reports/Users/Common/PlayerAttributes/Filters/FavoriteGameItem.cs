/*
 * Holds one selectable favorite game: a local game identified by caption and game type, or a
 * remote game identified only by its GUID. Equality and hashing cover all three properties, so
 * items can be used as keys and matched in selections.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	[Serializable]
	internal class FavoriteGameItem
	{
		public FavoriteGameItem(string gameCaption, BLBaseGUID gameType)
		{
			GameCaption = gameCaption;
			GameType = gameType;
		}

		public FavoriteGameItem(BLBaseGUID remoteGame)
		{
			RemoteGame = remoteGame;
		}

		public string GameCaption { get; }
		public BLBaseGUID GameType { get; }
		public BLBaseGUID RemoteGame { get; }

		/// <summary>
		/// True only for items made by the two-argument constructor with a non-null type and a
		/// non-empty caption; remote items return false.
		/// </summary>
		public bool HasLocalGame()
		{
			return GameType != null && !string.IsNullOrEmpty(GameCaption);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is FavoriteGameItem other) )
				return false;

			return GameCaption == other.GameCaption && Equals(GameType, other.GameType)
			       && Equals(RemoteGame, other.RemoteGame);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = GameCaption != null ? GameCaption.GetHashCode() : 0;
				hashCode = (hashCode * 397) ^ (GameType != null ? GameType.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (RemoteGame != null ? RemoteGame.GetHashCode() : 0);

				return hashCode;
			}
		}
	}
}
