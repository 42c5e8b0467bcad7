using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
	/// <summary>
	/// Builds the state shared with the form, loads the player's restrictions asynchronously and
	/// saves the restriction type selected in the list.
	/// </summary>
	internal class GameRestrictionsActionLogic
	{
		private readonly IServer server;
		private readonly GameRestrictionsBean bean;
		private readonly BLBaseGUID playerId;
		private readonly IReportContext reportContext;
		private readonly BLGameRestrictionType gameRestrictionType;

		public GameRestrictionsActionLogic(Users.Common.BLPlayer player, IServer server, IReportContext reportContext, bool readOnly)
		{
			playerId = player.Guid;
			this.server = server;
			this.reportContext = reportContext;
			gameRestrictionType = SessionDataCache.Instance[server].Constants.GameRestrictionType;

			bean = new GameRestrictionsBean
			{
				ReadOnly = readOnly,
				Save = Save,
				Login = player.Account,
				FullName = player.FullName,
				GameRestrictionsService = new GameRestrictionsService(server, reportContext, playerId)
			};
		}

		/// <summary>
		/// The form is created before the service call because its constructor registers the bean's
		/// loading and saving callbacks. If the call completed first, UpdateGUIAfterLoading would
		/// still be null and no tabs would be built.
		/// </summary>
		public void Call()
		{
			bean.GameRestrictionTypes = gameRestrictionType;
			bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
			bean.DefaultWalletType = SessionDataCache.Instance[server].DefaultWalletType.Guid;

			var form = new GameRestrictionsForm(bean)
			{
				Text = Resources.EDIT_PLAYER_LIMITS
			};

			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_GAME_RESTRICTIONS, server, new object[]
			{
				TLConverter.PrepareGUIDArray(playerId)
			}, typeof(BaseGameRestrictionEditableTransportConverter), LoadingGameRestrictionsFinished);

			// The form opens empty. Tabs and list items are added only when
			// LoadingGameRestrictionsFinished reports a successful load.
			form.Show();
		}

		/// <summary>
		/// This method is used for callback for game limits, it is called when response from server is being received
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void LoadingGameRestrictionsFinished(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				//Convert transport objects to business logic object
				var restrictions = eventArgs.Objects.ToGenericList<BaseGameRestrictionEditableTransportConverter>().Select(restriction => restriction.GameRestrictionEditable).ToList();
				// These names are only a fallback for restrictions that come back without their
				// own Name.
				var restrictionsNames = AllDictionaries.Instance.GetDictionary("DYID_RESTRICTION_TYPE", server);

				//Create temporary dictionary restrictions names with ref. ids
				IDictionary<GameRestrictionsBean.RestrictionKey, string> restrictionNamesDictionary = new Dictionary<GameRestrictionsBean.RestrictionKey, string>();
				// The dictionary is rebuilt on every load. Restrictions are grouped by (type,
				// reference id), so one key can hold several entries, such as one per period.
				bean.RestrictionsDictionary = new Dictionary<GameRestrictionsBean.RestrictionKey, ICollection<BaseGameRestrictionEditable>>();
				foreach (BaseGameRestrictionEditable restriction in restrictions)
				{
					GameRestrictionsBean.RestrictionKey key = new GameRestrictionsBean.RestrictionKey(restriction.Type, restriction.ReferenceId);
					ICollection<BaseGameRestrictionEditable> restrictionsList;
					if (bean.RestrictionsDictionary.ContainsKey(key))
					{
						restrictionsList = bean.RestrictionsDictionary[key];
					}
					else
					{
						restrictionsList = new List<BaseGameRestrictionEditable>();
						bean.RestrictionsDictionary.Add(key, restrictionsList);
					}
					restrictionsList.Add(restriction);

					// The first restriction seen for a key supplies the name shown in the list.
					if (!restrictionNamesDictionary.ContainsKey(key))
					{
						restrictionNamesDictionary.Add(key, restriction.Name ?? restrictionsNames[restriction.Type]);
					}
				}

				//Create dictionary (with pairs key-value) which contains restriction names and typeId+refId, this will be used for ComboBox on UI
				bean.RestrictionTypes = ComboHelper.CreateComboDictionaryItems(restrictionNamesDictionary);
			}
			// Notify the GUI about the end of loading
			bean.UpdateGUIAfterLoading?.Invoke(eventArgs.IsLoaded);
		}

		/// <summary>
		/// This method is used for callback for game limits, it is called when response from server is being received
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void UpdateMethodCallCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			// The saved restrictions returned by the server are written back only when the call
			// succeeded.
			if (eventArgs.IsLoaded)
			{
				var returnedRestrictions = eventArgs.Objects.ToGenericList<BLGameRestrictionEditable>();
				IDictionary<GameRestrictionsBean.RestrictionKey, ICollection<BLGameRestrictionEditable>> newRestrictions = new Dictionary<GameRestrictionsBean.RestrictionKey, ICollection<BLGameRestrictionEditable>>();
				foreach (BLGameRestrictionEditable returnedRestriction in returnedRestrictions)
				{
					//Add restriction to entry which contains restrictions by game restriction type
					GameRestrictionsBean.RestrictionKey key = new GameRestrictionsBean.RestrictionKey(returnedRestriction.Type, returnedRestriction.ReferenceId);
					// Only period types and the game time limit are written back. Other keys keep
					// the objects already in the dictionary.
					if (bean.GameRestrictionTypes.PeriodRestrictionTypes.Contains(key.Type) || key.Type.Equals(bean.GameRestrictionTypes.GameTimeLimit))
					{
						ICollection<BLGameRestrictionEditable> restrictionList;
						if (newRestrictions.ContainsKey(key))
						{
							restrictionList = newRestrictions[key];
						}
						else
						{
							restrictionList = new List<BLGameRestrictionEditable>();
							newRestrictions.Add(key, restrictionList);
						}
						restrictionList.Add(returnedRestriction);
					}
				}
				foreach (KeyValuePair<GameRestrictionsBean.RestrictionKey, ICollection<BLGameRestrictionEditable>> restrictionRecord in newRestrictions)
				{
					// A returned key replaces that key's whole list, and a new key is added. Keys
					// missing from the response keep their previous list.
					bean.RestrictionsDictionary[restrictionRecord.Key] = restrictionRecord.Value.Cast<BaseGameRestrictionEditable>().ToList();
				}
				// The report reloads before the form refreshes its controls from the dictionary.
				reportContext.ReloadReport();
			}
			// Notify the GUI about the end of saving
			bean.UpdateGUIAfterSaving?.Invoke(eventArgs.IsLoaded);
		}

		/// <summary>
		/// This method is used for callback for game limits, it is called when Save button is pressed
		/// </summary>
		private void Save()
		{
			//Get Selected restriction type from comboBox
			GameRestrictionsBean.RestrictionKey selectedRestrictionNameId = ComboHelper.GetComboDictionaryItemKey(bean.RestrictionTypes);

			// True for period restriction types. For these, an entry without NewChipsLimit is an
			// unused slot and is not sent.
			bool isLimitsOnPokerSessions = gameRestrictionType.PeriodRestrictionTypes.Contains(selectedRestrictionNameId.Type);
			List<BLGameRestrictionEditable> restrictionsToWrite = new List<BLGameRestrictionEditable>();
			// The key comes from the list selection, which listBoxControl_SelectedIndexChanged
			// copies into RestrictionTypes.SelectedKey.
			foreach (BLGameRestrictionEditable restriction in bean.RestrictionsDictionary[selectedRestrictionNameId].Cast<BLGameRestrictionEditable>().ToList())
			{
				//Verification
				ICollection<string> errorMessages = restriction.Verify();
				// The first entry that fails verification stops the save, so nothing is sent, not
				// even entries that already passed.
				if (!CollectionUtils.IsEmpty(errorMessages))
				{
					MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errorMessages));
					return;
				}

				//No limit values are set, slot is empty
				if (isLimitsOnPokerSessions && restriction.NewChipsLimit == null)
				{
					continue;
				}
				restrictionsToWrite.Add(restriction);
			}

			// There is nothing to save
			if(restrictionsToWrite.Count == 0)
			{
				// When nothing is sent, no callback runs and UpdateGUIAfterSaving is never called.
				return;
			}

			SimplifiedServiceCall.AsyncCall(MethodIdCM.UPDATE_GAME_RESTRICTIONS, server, new object[]
			{
				playerId,
				TLConverter.PrepareBizObjectListToTransportArray<TGameRestrictionChange, BLGameRestrictionEditable>(restrictionsToWrite)
			}, typeof(BLGameRestrictionEditable), UpdateMethodCallCompleted);
		}
	}
}
