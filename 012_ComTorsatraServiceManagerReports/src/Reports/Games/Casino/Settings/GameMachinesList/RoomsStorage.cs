/*
 * Caches game rooms per server in a lazily created singleton. UpdateRoomsList fetches a server's
 * rooms synchronously and rebuilds that server's map. UpdateRoomInStorage adds or replaces a
 * single room by GUID. GetRoomsForGame and GetRoom read the cache back.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	class RoomsStorage
	{
		private static readonly Object mutex = new Object();
		private static RoomsStorage instance = null;
		
		public static RoomsStorage Instance
		{
			get
			{
				if (instance == null)
				{
					lock (mutex)
					{
						// The second check stops two threads that both saw null from each creating
						// an instance.
						if (instance == null)
							instance = new RoomsStorage();
					}
				}
				return instance;
			}
		}

		readonly IDictionary<IServer, IDictionary<BLBaseGUID, BLGameRoom>> allRooms = new Dictionary<IServer, IDictionary<BLBaseGUID, BLGameRoom>>();

		public void UpdateRoomsList(IServer server)
		{
			var GameRoomFilter = new BLGameRoomFilter(server);
			var call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_ROOMS_LIST, new Object[] { GameRoomFilter.GetTransport() }, server);
			call.Call();

			if (allRooms.ContainsKey(server))
				allRooms[server].Clear();
			else
				allRooms.Add(server, new Dictionary<BLBaseGUID, BLGameRoom>());
			foreach (BLGameRoom r in call.ReturnedObjects)
			{
				UpdateRoomInStorage(r);
			}
			// Changed objects are applied after returned ones, so a room present in both lists
			// ends up stored as its changed copy.
			foreach (BLGameRoom r in call.ChangedObjects)
			{
				UpdateRoomInStorage(r);
			}
		}

		/// <summary>
		/// Objects that are not BLGameRoom are ignored, and a room whose GUID is already stored for
		/// its server overwrites the old entry.
		/// </summary>
		public void UpdateRoomInStorage(BLBase obj)
		{
			BLGameRoom r = obj as BLGameRoom;
			if (r == null)
				return;

			BLBaseGUID guid = new BLBaseGUID(r.Guid);
			if (!allRooms.ContainsKey(r.Server))
				allRooms.Add(r.Server, new Dictionary<BLBaseGUID, BLGameRoom>());
			var roomsForServer = allRooms[r.Server];
			if (!roomsForServer.ContainsKey(guid))
				roomsForServer.Add(guid, r);
			else
				roomsForServer[guid] = r;
		}

		/// <summary>
		/// The server must already be cached by one of the update methods, or the dictionary
		/// indexer throws KeyNotFoundException. Game names are compared exactly and
		/// case-sensitively.
		/// </summary>
		public IEnumerable<DictionaryItem<BLBaseGUID, String>> GetRoomsForGame(IServer server, String gameName)
		{
			var roomsList = new List<DictionaryItem<BLBaseGUID, String>>();
			foreach (var kvp in allRooms[server])
			{
				BLGameRoom room = kvp.Value;
				if (room.GameName == gameName)
					roomsList.Add(new DictionaryItem<BLBaseGUID, String>(kvp.Key, room.Name));
			}
			return roomsList;
		}

		/// <summary>
		/// Returns null for an uncached server, a null GUID or an unknown GUID.
		/// </summary>
		public BLGameRoom GetRoom(IServer server, BLBaseGUID roomGuid)
		{
			if (!allRooms.ContainsKey(server))
				return null;
			var roomsForServer = allRooms[server];
			if (roomGuid == null || !roomsForServer.ContainsKey(roomGuid))
				return null;
			return roomsForServer[roomGuid];
		}
	}
}
