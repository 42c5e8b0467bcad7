/*
 * Keeps a per-server cache of lookup dictionaries that map ids to display labels, keyed by
 * dictionary id. Dictionaries sent by the server arrive through SetItems, which fills cached
 * GUIDDictionary instances. Any other id can be fetched through GetDictionary, which creates an
 * empty one on first request. Synthetic ids are built lazily by CheckSyntheticDictionaries from
 * those server dictionaries, the session's constants and data, and enabled features, then cached
 * under their own id. A synthetic dictionary is built once and not rebuilt while cached, so
 * ClearAllDictionaries or RemoveDictionary must run before a rebuild can happen.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using BaseUI;
	using BizLogic;
	using General;
	using Properties;
	using Registrators;
	using Reports.Common.Attributes;
	using Common.Languages;
	using Reports.Global.Tools.News;
	using Reports.Global.Tools.Templates.MessageTemplates;
	using Reports.Users.Common.Rules.BizObj;
	using ReportsBase;
	using ServerConstants;

	/// <summary>
	/// One instance serves one IServer. The constructor reads that server's constants once, while
	/// CheckSyntheticDictionaries reads session data again on each call.
	/// </summary>
	public class ServerDictionaries
	{
		#region Constants

		/// <summary>
		/// Label stored under BLBaseGUID.EmptyGuid as the extra entry of
		/// SYNTH_SCHEDULED_TOURNAMENT_TYPE.
		/// </summary>
		public const string ALL = "all";
		public const string NONE = "none";

		/// <summary>
		/// Label given to the empty-id entry that several synthetic dictionaries add next to their
		/// real values.
		/// </summary>
		private const string ANY = "Any";

		#endregion

		/// <summary>
		/// A single cache shared by server-fed and synthetic dictionaries. Most values are
		/// GUIDDictionary, but SYNTH_LANGUAGES, SYNTH_CURRENCY and GetDictionary&lt;T,V&gt; store
		/// other IDictionary types, so callers must use the accessor that fits an id.
		/// </summary>
		private readonly IDictionary<string, IDictionary> dictionaries = new Dictionary<string, IDictionary>();

		private readonly IServer server;
		private readonly BLConstants constants;

		public ServerDictionaries(IServer server)
		{
			this.server = server;
			// Constants are captured here once and used by the synthetic builders and feature
			// helpers for every later request.
			this.constants = SessionDataCache.Instance[server].Constants;
		}

		/// <summary>
		/// Drops every cached dictionary, server-fed and synthetic alike. The next request
		/// recreates an empty one or rebuilds it, so server data has to be supplied again through
		/// SetItems.
		/// </summary>
		public void ClearAllDictionaries()
		{
			this.dictionaries.Clear();
		}

		/// <summary>
		/// Merges server records into the cache and returns the ids not listed in
		/// DictionariesEnum.DictionaryIds, which are skipped entirely. Within a known id, an
		/// existing key keeps its value and records flagged HiddenByFeatures are never added.
		/// Example: with only X known, input X: {g1 → A visible, g2 hidden} and Y: {…} adds g1 → A
		/// to X, skips g2 and returns [Y].
		/// </summary>
		public ICollection<string> SetItems(IDictionary<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>> serverDictionaryRecords)
		{
			ICollection<string> unknownItems = new Collection<string>();

			foreach (var dictKv in serverDictionaryRecords)
			{
				if (!DictionariesEnum.DictionaryIds.Contains(dictKv.Key))
				{
					unknownItems.Add(dictKv.Key);
					continue;
				}

				// GetDictionary creates the target on first use, so a known id with no cached
				// dictionary yet still receives its items.
				var dict = this.GetDictionary(dictKv.Key);

				foreach (var itemsKv in dictKv.Value)
				{
					var id = new BLBaseGUID(itemsKv.Key);
					var record = itemsKv.Value;
					// Checking ContainsKey first makes repeated calls with overlapping data
					// harmless, because the first value stored for an id wins.
					if (!dict.ContainsKey(id) && !record.HiddenByFeatures)
						dict.Add(id, record.Value);
				}
			}
			return unknownItems;
		}

		/// <summary>
		/// Forgets one cached dictionary so that the next GetDictionary recreates it. For a
		/// synthetic id, that means a rebuild from the current sources and constants.
		/// </summary>
		public void RemoveDictionary(string dictionaryId)
		{
			if (this.dictionaries.ContainsKey(dictionaryId))
				this.dictionaries.Remove(dictionaryId);
		}

		/// <summary>
		/// Synthetic ids are built once by CheckSyntheticDictionaries. Any other id gets an empty
		/// GUIDDictionary on first request, so an unknown id never fails here. The result is cast
		/// to GUIDDictionary, which holds only when the cached object is one.
		/// </summary>
		public GUIDDictionary GetDictionary(string dictionaryId)
		{
			if (!CheckSyntheticDictionaries(dictionaryId))
				if (!this.dictionaries.ContainsKey(dictionaryId))
					this.dictionaries.Add(dictionaryId, new GUIDDictionary(this.server, dictionaryId));
			return (GUIDDictionary)this.dictionaries[dictionaryId];
		}

		/// <summary>
		/// Same lazy creation for caller-typed dictionaries. The cached object must be exactly a
		/// Dictionary&lt;T,V&gt;, or the cast throws InvalidCastException; this happens, for
		/// example, when the id was first created as a GUIDDictionary.
		/// </summary>
		public IDictionary<T, V> GetDictionary<T, V>(string dictionaryId)
		{
			if (!CheckSyntheticDictionaries(dictionaryId))
				if (!this.dictionaries.ContainsKey(dictionaryId))
					this.dictionaries.Add(dictionaryId, new Dictionary<T, V>());

			return (Dictionary<T, V>)this.dictionaries[dictionaryId];
		}

		/// <summary>
		/// Unlike GetDictionary, this never creates a non-synthetic dictionary: an id not yet
		/// cached throws TorsatraException. It returns the stored object untyped, so it also serves
		/// entries that are not GUIDDictionary, such as the languages and currency maps.
		/// </summary>
		internal IDictionary GetSimpleDictionary(string dictionaryId)
		{
			if (CheckSyntheticDictionaries(dictionaryId))
			{
				return this.dictionaries[dictionaryId];
			}

			if (this.dictionaries.ContainsKey(dictionaryId))
			{
				return this.dictionaries[dictionaryId];
			}

			throw new TorsatraException("Unknown dictionaryId: " + dictionaryId);
		}

		/// <summary>
		/// Returns true when dictionaryId names a synthetic dictionary, after making sure that
		/// dictionary is cached. Returns false for every other id, and callers then fall back to
		/// ordinary lookup. Each case builds only when its id is absent. Sources are read through
		/// GetDictionary, so a source that was never filled comes back empty. Cases guarded by
		/// ContainsKey then skip the missing entries.
		/// </summary>
		private bool CheckSyntheticDictionaries(string dictionaryId)
		{
			// Session data is fetched on every call, unlike constants, which were captured in the
			// constructor.
			var sessionData = SessionDataCache.Instance[this.server];

			switch (dictionaryId)
			{
				case DictionariesEnum.SYNTH_BLACK_LIST_TYPES_WOCOUNTRY:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Starts from the full black-list types and drops the Country entry.
						var dict = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_BLACK_LIST_TYPES));
						dict.Remove(this.constants.BlackListTypes.Country);
						this.dictionaries.Add(dictionaryId, dict);
					}
					break;
				}

				case DictionariesEnum.SYNTH_ON_OFF:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						dictionary.Add(new BLBaseGUID(0, 0), "Off");
						dictionary.Add(new BLBaseGUID(0, 1), "On");
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				}
				case DictionariesEnum.SYNTH_TOURNEY_TYPE_FOR_PLAYER_NOTIFICATION:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Offers Any under EmptyGuid plus Regular and SitAndGo. A type missing
						// from the tourney-type dictionary is skipped rather than failing.
						var tt = this.constants.TourneyTypes;
						var values = new[] { tt.Regular, tt.SitAndGo };

						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						dictionary.Add(BLBaseGUID.EmptyGuid, ANY);
						var source = this.GetDictionary(DictionariesEnum.DYID_TOURNEY_TYPE);

						foreach (var id in values)
						{
							if (source.ContainsKey(id))
							{
								dictionary.Add(id, source[id]);
							}
						}
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				}

				case DictionariesEnum.SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL:

					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var tt = this.constants.TourneyTypes;
						// No Any entry here. Windfall joins SitAndGo and Regular, and each is
						// added only if the source has it.
						var values = new[] { tt.SitAndGo, tt.Regular, tt.Windfall };

						var source = this.GetDictionary(DictionariesEnum.DYID_TOURNEY_TYPE);
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						foreach (var id in values)
						{
							if (source.ContainsKey(id))
							{
								dictionary.Add(id, source[id]);
							}
						}

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_SCHEDULED_TOURNAMENT_TYPE:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_SCHEDULED_TOURNAMENT_TYPE));
						// EmptyGuid is added with the ALL label next to the server's scheduled
						// tournament types.
						dictionary.Add(BLBaseGUID.EmptyGuid, ALL);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				}

				case DictionariesEnum.SYNTH_GAME_CATEGORY_FOR_PLAYER_NOTIFICATION:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var gc = this.constants.GameCategory;
						// No ContainsKey guard here: the indexer is read directly, so each of the
						// three categories must already be in the game-category dictionary.
						var values = new[] { gc.TableGame, gc.RegularTournament, gc.SitNGo };
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						var source = this.GetDictionary(DictionariesEnum.DYID_GAME_CATEGORY);

						dictionary.Add(BLBaseGUID.EmptyGuid, ANY);
						foreach (var id in values)
						{
							dictionary.Add(id, source[id]);
						}
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				}

				case DictionariesEnum.SYNTH_CARDS_EMISSION_PAYMENT_TYPE:
				{
					var emissionPaymentType = this.constants.PrepaidCardsEmissionPaymentType;
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						dictionary.Add(emissionPaymentType.CashDeposit, "Cash Deposit");
						dictionary.Add(emissionPaymentType.CurrentBalance, "Current Balance");
						this.dictionaries.Add(dictionaryId, dictionary);
					}

					break;
				}

				case DictionariesEnum.SYNTH_PLAYER_AND_AGENT_USER_TYPE:

					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Player and Agent are both listed regardless of enabled features, unlike
						// the creator, referrer and transaction cases below. Both must exist in
						// the user-type dictionary.
						var userTypes = this.constants.UserTypes;
						var sourceDict = this.GetDictionary(DictionariesEnum.DYID_USER_TYPE);
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						foreach (BLBaseGUID id in new[] { userTypes.Player, userTypes.Agent })
						{
							dictionary.Add(id, sourceDict[id]);
						}

						this.dictionaries.Add(dictionaryId, dictionary);
					}

					break;

				case DictionariesEnum.SYNTH_CREATOR_TYPE:

					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Admin is always present. Affiliates (the Webmaster user type) and agents
						// join only when their features are on. With only AGENTS enabled, the
						// result is Admin and Agent.
						var userTypes = this.constants.UserTypes;
						var sourceDict = this.GetDictionary(DictionariesEnum.DYID_USER_TYPE);
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						var types = new List<BLBaseGUID> { userTypes.Admin };
						this.AddAffiliate(types);
						this.AddAgent(types);

						foreach (var id in types)
						{
							dictionary.Add(id, sourceDict[id]);
						}

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_REFERRER_TYPE:

					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Every entry here depends on a feature, so with P2P_REFERRING, AFFILIATE
						// and AGENTS all off, the dictionary stays empty.
						var sourceDict = this.GetDictionary(DictionariesEnum.DYID_USER_TYPE);
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						var types = new List<BLBaseGUID>();
						this.AddPlayer(types);
						this.AddAffiliate(types);
						this.AddAgent(types);

						foreach (var id in types)
						{
							dictionary.Add(id, sourceDict[id]);
						}

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_CONDITION_REFERRER_TYPE:

					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Adds the feature-dependent agent and affiliate types, then always adds
						// EmptyGuid as Not referred, so at least that entry exists.
						var sourceDict = this.GetDictionary(DictionariesEnum.DYID_USER_TYPE);
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						var types = new List<BLBaseGUID>();
						this.AddAgent(types);
						this.AddAffiliate(types);

						foreach (var id in types)
						{
							dictionary.Add(id, sourceDict[id]);
						}
						dictionary.Add(BLBaseGUID.EmptyGuid, "Not referred");

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_TRANSACTION_USER_TYPE:

					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var sourceDict = this.GetDictionary(DictionariesEnum.DYID_USER_TYPE);
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						// Player is always included; affiliate and agent follow their features.
						var userTypes = this.constants.UserTypes;
						var types = new List<BLBaseGUID> { userTypes.Player };

						this.AddAffiliate(types);
						this.AddAgent(types);

						foreach (var id in types)
						{
							dictionary.Add(id, sourceDict[id]);
						}
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_COUNTRIES_WITH_ALL:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// SYNTH_COUNTRIES is not a case in this switch, so it resolves as an
						// ordinary cached dictionary. EmptyGuid is then added as the [all] entry.
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.SYNTH_COUNTRIES));
						dictionary.Add(BLBaseGUID.EmptyGuid, "[all]");
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_COUNTRIES_WITHOUT_NA:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.SYNTH_COUNTRIES));
						// Drops the entry for NaCountryId from the country list.
						dictionary.Remove(sessionData.Constants.NaCountryId);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_RESTRICTION_PERIOD_TYPE:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Removes the None period type from the restriction period types.
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_RESTRICTION_PERIOD_TYPE));
						var ids = this.constants.GameRestrictionPeriodType;
						dictionary.Remove(ids.None);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_PLAYER_SEXTYPE:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// EmptyGuid carries Resources.NULL_TEXT, and only Male and Female are
						// taken from the source. That source comes from AllDictionaries.Instance
						// rather than from this cache.
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						dictionary.Add(BLBaseGUID.EmptyGuid, Resources.NULL_TEXT);
						var sourceDict = AllDictionaries.Instance.GetDictionary(DictionariesEnum.DYID_PLAYER_SEXTYPE, this.server);
						var ids = this.constants.PlayerSexTypes;
						foreach (var id in new[] { ids.Male, ids.Female })
						{
							dictionary.Add(id, sourceDict[id]);
						}
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_PLAYER_STATUS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Player statuses without Failed. The mailing variant also drops Deleted,
						// and the active variant also drops Pending.
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_PLAYER_STATUS));
						var ids = this.constants.PlayerStatus;
						dictionary.Remove(ids.Failed);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_MAILING_PLAYER_STATUS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_PLAYER_STATUS));
						var ids = this.constants.PlayerStatus;
						dictionary.Remove(ids.Failed);
						dictionary.Remove(ids.Deleted);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_ACTIVE_PLAYER_STATUS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_PLAYER_STATUS));
						var ids = this.constants.PlayerStatus;
						dictionary.Remove(ids.Failed);
						dictionary.Remove(ids.Pending);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_TRUSTED_NOT_TRUSTED:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						InitTrustedTypesDictionary(dictionary);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_TRUSTED_NOT_TRUSTED_ANY:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						// BooleanGuids.Empty gives an Any choice next to the Trusted and Not
						// trusted entries that InitTrustedTypesDictionary adds.
						dictionary.Add(BooleanGuids.Empty, ANY);
						InitTrustedTypesDictionary(dictionary);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_ALLOWED_DENIED:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						InitAllowedDeniedTypesDictionary(dictionary);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_PROMO_TYPE:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						var source = this.GetDictionary(DictionariesEnum.DYID_PROMO_TYPE);
						var promoTypes = this.constants.PromoTypes;
						// ByApi is always offered; the two deposit promo types appear only with
						// the DEPOSITS feature. With it, the list is SingleDeposit,
						// AccumulativeDeposit and ByApi; without it, only ByApi. Each must exist
						// in the promo-type dictionary.
						var available = new List<BLBaseGUID>();

						if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.DEPOSITS), this.server, null))
						{
							available.Add(promoTypes.SingleDeposit);
							available.Add(promoTypes.AccumulativeDeposit);
						}
						available.Add(promoTypes.ByApi);

						foreach (var type in available)
						{
							dictionary.Add(type, source[type]);
						}
						this.dictionaries.Add(dictionaryId, dictionary);
					}

					break;

				case DictionariesEnum.SYNTH_ACCOUNTING_OPERATIONS_CONTEXT:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						// BooleanGuids.False selects the operations view and True selects the
						// money-type view.
						dictionary.Add(BooleanGuids.False, "by Operations");
						dictionary.Add(BooleanGuids.True, "by Money type");
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_LEADERBOARD_SETTINGS_PERIODS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Uses the same ids as SYNTH_LEADERBOARD_SETTINGS_PERIOD below; the two
						// differ only in plural versus singular labels.
						var ids = this.constants.LeaderboardSchedulePeriodIds;
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						dictionary.Add(ids.OnlyOnce, "Only Once");
						dictionary.Add(ids.Hourly, "Hours");
						dictionary.Add(ids.Daily, "Days");
						dictionary.Add(ids.Weekly, "Weeks");
						dictionary.Add(ids.Monthly, "Months");
						dictionary.Add(ids.Yearly, "Years");

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_LEADERBOARD_SETTINGS_PERIOD:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Singular-label twin of the previous case.
						var ids = this.constants.LeaderboardSchedulePeriodIds;
						var dictionary = new GUIDDictionary(this.server, dictionaryId);

						dictionary.Add(ids.OnlyOnce, "Only Once");
						dictionary.Add(ids.Hourly, "Hour");
						dictionary.Add(ids.Daily, "Day");
						dictionary.Add(ids.Weekly, "Week");
						dictionary.Add(ids.Monthly, "Month");
						dictionary.Add(ids.Yearly, "Year");

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_MEDAL_TYPES:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var ids = this.constants.MedalTypes;
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						// If the constants carry no medal types, the dictionary is still cached,
						// empty, and is not retried until it is removed.
						if (ids != null)
						{
							dictionary.Add(ids.Icon, "Icon");
							dictionary.Add(ids.Medal, "Medal");
							dictionary.Add(ids.PrivateMedal, "Private Medal");
						}

						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_OPERATING_SYSTEM_TYPE:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var source = this.GetDictionary(DictionariesEnum.DYID_OPERATING_SYSTEM_TYPE);
						var dict = new GUIDDictionary(this.server, dictionaryId);

						// Each source entry keeps its key and gets its label prefixed, so a source
						// value X becomes Has logins via X.
						foreach (var item in source)
							dict[item.Key] = "Has logins via " + item.Value;

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;

				case DictionariesEnum.SYNTH_PLAYER_ACCESS_AREA:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dict = new GUIDDictionary(this.server, dictionaryId);

						// Areas configured for the Player type come first, then those configured
						// under EmptyGuid. Both sets go into one dictionary through Add.
						this.AddUserAccessAreas(dict, this.constants.UserTypes.Player);

						this.AddUserAccessAreas(dict, BLBaseGUID.EmptyGuid);

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;

				case DictionariesEnum.SYNTH_AGENT_ACCESS_AREA:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dict = new GUIDDictionary(this.server, dictionaryId);
						this.AddUserAccessAreas(dict, this.constants.UserTypes.Agent);

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;

				case DictionariesEnum.SYNTH_AFFILIATE_ACCESS_AREA:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dict = new GUIDDictionary(this.server, dictionaryId);
						// Affiliate areas are configured under the Webmaster user type.
						this.AddUserAccessAreas(dict, this.constants.UserTypes.Webmaster);

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;
				case DictionariesEnum.SYNTH_REMOTE_HISTORY_ACTIVITY_CATEGORY:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var source = this.GetDictionary(DictionariesEnum.DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY);
						var ids = this.constants.RemoteHistoryActivityCategory;
						// Only these seven poker categories are offered, and each only if it is
						// present in the source.
						var values = new[]
						{
							ids.Poker, ids.PokerSng, ids.PokerTourney, ids.PokerWindfall,
							ids.ChinesePoker, ids.ChinesePokerSng, ids.ChinesePokerTourney
						};

						var dict = new GUIDDictionary(this.server, dictionaryId);
						foreach (var itm in values)
						{
							if (source.ContainsKey(itm))
								dict.Add(itm, source[itm]);
						}

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;
				case DictionariesEnum.SYNTH_PAYMENT_SYSTEMS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(this.server, dictionaryId);
						foreach (BLPaymentSystem paySystem in sessionData.PaymentSystems.Values)
						{
							var sysName = paySystem.TypeName;
							var cusName = paySystem.CustomName;
							// TypeName Card with CustomName empty or equal to Card yields Card;
							// CustomName Shop yields Shop (Card).
							var name = string.IsNullOrEmpty(cusName) || cusName == sysName ? sysName : cusName + " (" + sysName + ")";
							dictionary.Add(paySystem.Type, name);
						}
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_LANGUAGES:
					{
						if (!this.dictionaries.ContainsKey(dictionaryId))
						{
							// Builds a Dictionary keyed by language code rather than a
							// GUIDDictionary, so read it through GetSimpleDictionary or a
							// GetDictionary<T,V> whose types match. ToDictionary throws if two
							// languages share a code. Ordering is left to OrderByName with the
							// default language code.
							var dictionary = sessionData.Languages
								.OrderByName(sessionData.Options.DefaultLanguageCode)
								.ToDictionary(language => language.Code, language => language.Name);
							this.dictionaries.Add(dictionaryId, dictionary);
						}
						break;
					}

				case DictionariesEnum.SYNTH_NEWS_TYPES:
					{
						if (!this.dictionaries.ContainsKey(dictionaryId))
						{
							var types = this.GetDictionary(DictionariesEnum.DYID_NEWS_TYPE);
							var dictionary = new GUIDDictionary(this.server, dictionaryId);

							// Every configured news type must exist in the news-type dictionary.
							// One that does not aborts the build with an exception, and nothing is
							// cached for this id.
							foreach (NewsType item in sessionData.NewsTypesConfig.NewsTypes)
							{
								var code = item.Code;
								if (!types.ContainsKey(code))
									throw new Exception("Could not find news type with GUID:" + code);

								dictionary.Add(code, types[code]);
							}

							this.dictionaries.Add(dictionaryId, dictionary);
						}
						break;
					}

				case DictionariesEnum.SYNTH_TEMPLATE_TYPES:
					{
						if (!this.dictionaries.ContainsKey(dictionaryId))
						{
							var dictionary = new GUIDDictionary(this.server, dictionaryId);
							// Keyed by each email template type's Guid, with its Name as the
							// label.
							foreach (BLEmailTemplateType template in sessionData.EmailTemplateTypes.Values)
							{
								dictionary.Add(template.Guid, template.Name);
							}
							this.dictionaries.Add(dictionaryId, dictionary);
						}
						break;
					}

				case DictionariesEnum.SYNTH_TOURNAMENT_SETTINGS_STATUS:
					{
						if (!this.dictionaries.ContainsKey(dictionaryId))
						{
							BLTourneySettingsStatuses ids = this.constants.TourneySettingsStatuses;
							// Disabled is labelled as a closed state that still has tournaments,
							// which separates it from plain Closed.
							var dictionary = new GUIDDictionary(this.server, dictionaryId)
							{
								{ ids.Closed,   "Closed" },
								{ ids.Disabled, "Closed (has tournaments)" },
								{ ids.Opened,   "Opened" },
								{ ids.Virgin,   "Virgin" },
							};
							this.dictionaries.Add(dictionaryId, dictionary);
						}
						break;
					}
				case DictionariesEnum.SYNTH_SORTED_TOURNAMENT_ATTRIBUTES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var attributeGroups = sessionData.TournamentAttributeGroups;
						// Entries follow the order of the session's attribute groups. The
						// short-name variants below reuse the same groups with the short-name
						// dictionaries.
						this.AddSortedAttributesDictionary(dictionaryId, attributeGroups, DictionariesEnum.DYID_TOURNAMENT_ATTRIBUTES);
					}
					break;
				}
				case DictionariesEnum.SYNTH_SORTED_POKER_TABLE_ATTRIBUTES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var attributeGroups = sessionData.PokerTableAttributeGroups;
						this.AddSortedAttributesDictionary(dictionaryId, attributeGroups, DictionariesEnum.DYID_POKER_TABLE_ATTRIBUTES);
					}
					break;
				}
				case DictionariesEnum.SYNTH_SORTED_TOURNAMENT_ATTRIBUTES_SHORT_NAMES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var attributeGroups = sessionData.TournamentAttributeGroups;
						this.AddSortedAttributesDictionary(dictionaryId, attributeGroups, DictionariesEnum.DYID_TOURNAMENT_ATTRIBUTES_SHORT_NAMES);
					}
					break;
				}
				case DictionariesEnum.SYNTH_SORTED_POKER_TABLE_ATTRIBUTES_SHORT_NAMES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var attributeGroups = sessionData.PokerTableAttributeGroups;
						this.AddSortedAttributesDictionary(dictionaryId, attributeGroups, DictionariesEnum.DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES);
					}
					break;
				}
				case DictionariesEnum.SYNTH_POKER_TABLE_ATTRIBUTES_WITHOUT_TABLE_BOOST:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Ordinary poker table attributes minus Boost and Table; RemoveAttributes
						// ignores any that are absent.
						var excludeAttributes = new[] { this.constants.PokerTableAttributes.Boost, this.constants.PokerTableAttributes.Table };
						this.AddAttributesDictionary(dictionaryId, DictionariesEnum.DYID_POKER_TABLE_ATTRIBUTES, excludeAttributes);
					}
					break;
				}
				case DictionariesEnum.SYNTH_POKER_CHINESE_TABLE_ATTRIBUTES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var ordinaryPoker = this.GetDictionary(DictionariesEnum.DYID_POKER_TABLE_ATTRIBUTES);
						var chinesePoker = this.GetDictionary(DictionariesEnum.DYID_CHINESE_POKER_TABLE_ATTRIBUTES);
						var resultDict = new GUIDDictionary(this.server, dictionaryId);

						// Ordinary attributes go in first, and Chinese ones only fill keys not yet
						// present, so on a shared key the ordinary label wins.
						foreach (var entry in ordinaryPoker)
						{
							resultDict.Add(entry.Key, entry.Value);
						}
						foreach (var entry in chinesePoker)
						{
							if (!resultDict.ContainsKey(entry.Key))
								resultDict.Add(entry.Key, entry.Value);
						}

						this.dictionaries.Add(dictionaryId, resultDict);
					}
					break;
				}
				case DictionariesEnum.SYNTH_PAYMENT_MEAN_STATUSES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// Only Active and Deleted are exposed, and both must be present in the
						// payment-mean status dictionary.
						var ids = this.constants.PaymentMeanStatuses;
						var activeId = ids.Active;
						var deletedId = ids.Deleted;
						var source = this.GetDictionary(DictionariesEnum.DYID_PAYMENT_MEAN_STATUSES);

						var dict = new GUIDDictionary(this.server, dictionaryId)
						{
							{ activeId, source[activeId] },
							{ deletedId, source[deletedId] },
						};

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;
				}

				case DictionariesEnum.SYNTH_HAS_PAYMENT_MEAN_STATES:
				{
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var ids = this.constants.HasPaymentMeanStates;
						var dict = new GUIDDictionary(this.server, dictionaryId)
						{
							{ ids.HasDeposits,    "Has deposits" },
							{ ids.NoDeposits,     "No deposits" },
							{ ids.HasWithdrawals, "Has withdrawals" },
							{ ids.NoWithdrawals,  "No withdrawals" },
						};

						this.dictionaries.Add(dictionaryId, dict);
					}
					break;
				}
				case DictionariesEnum.SYNTH_RESTRICTION_TYPE:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						// This case and the next three each copy a server dictionary and remove
						// one id: EstimatedMonthlySpend, the Deleted series status, ContestJackpot
						// and the Deleted avatars-pack status.
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_RESTRICTION_TYPE));
						var ids = this.constants.GameRestrictionType;
						dictionary.Remove(ids.EstimatedMonthlySpend);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;
				case DictionariesEnum.SYNTH_TOURNAMENT_SERIES_STATUS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_TOURNAMENT_SERIES_STATUS));
						var ids = this.constants.TourneySeriesStatuses;
						dictionary.Remove(ids.Deleted);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_JACKPOT_TYPE:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_JACKPOT_TYPE));
						var ids = this.constants.JackpotType;
						dictionary.Remove(ids.ContestJackpot);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_AVATARS_PACK_STATUS:
					if (!this.dictionaries.ContainsKey(dictionaryId))
					{
						var dictionary = new GUIDDictionary(dictionaryId, GetDictionary(DictionariesEnum.DYID_AVATARS_PACK_STATUS));
						var ids = this.constants.AvatarsPackStatusIds;
						dictionary.Remove(ids.Deleted);
						this.dictionaries.Add(dictionaryId, dictionary);
					}
					break;

				case DictionariesEnum.SYNTH_CURRENCY:
					{
						if (!this.dictionaries.ContainsKey(dictionaryId))
						{
							// Stores the session's currency-name map itself under this id, cast to
							// IDictionary, rather than a GUIDDictionary built from it.
							this.dictionaries.Add(dictionaryId, (IDictionary)sessionData.CurrencyNames);
						}
						break;
					}

				// Any other id is not synthetic, so the caller creates or looks up an ordinary
				// dictionary.
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Removes each listed attribute that is present. Absent ids and an empty list leave the
		/// dictionary unchanged.
		/// </summary>
		private static void RemoveAttributes(GUIDDictionary dictionary, params BLBaseGUID[] excludeAttributes)
		{
			foreach (var attribute in excludeAttributes)
			{
				if (dictionary.ContainsKey(attribute))
				{
					dictionary.Remove(attribute);
				}
			}
		}

		/// <summary>
		/// Builds a dictionary from attributeDictionaryId with the excluded attributes removed and
		/// caches it under dictionaryId. The caller has already checked that the id is not cached,
		/// since Add is used.
		/// </summary>
		private void AddAttributesDictionary(string dictionaryId, string attributeDictionaryId, params BLBaseGUID[] excludeAttributes)
		{
			var attributesDictionary = new GUIDDictionary(dictionaryId, GetDictionary(attributeDictionaryId));

			RemoveAttributes(attributesDictionary, excludeAttributes);

			this.dictionaries.Add(dictionaryId, attributesDictionary);
		}


		/// <summary>
		/// Flattens the group config into one attribute list in group order, keeps only ids the
		/// attribute dictionary knows, and caches the result under dictionaryId. An id listed in
		/// two groups makes ToDictionary throw ArgumentException. Example: groups [a, b] and [c],
		/// with c unknown, give a and b with their labels.
		/// </summary>
		private void AddSortedAttributesDictionary(
			string dictionaryId, IEnumerable<DictionaryEntryGroup> config,
			string attributeDictionaryId,
			params BLBaseGUID[] excludeAttributes)
		{
			var attributeDictionary = this.GetDictionary(attributeDictionaryId);

			var entriesDictionary = config
				.SelectMany(attributeGroup => attributeGroup.EntryIds.Where(attribute => attributeDictionary.ContainsKey(attribute)))
				.ToDictionary(attributeId => attributeId, attributeId => attributeDictionary[attributeId]);

			var attributesDictionary = new GUIDDictionary(this.server, dictionaryId, entriesDictionary);

			RemoveAttributes(attributesDictionary, excludeAttributes);

			this.dictionaries.Add(dictionaryId, attributesDictionary);
		}

		/// <summary>
		/// Appends the access areas configured for userType, labelled from the user-access-area
		/// dictionary. A user type with no configuration adds nothing, and areas without a label
		/// are skipped.
		/// </summary>
		private void AddUserAccessAreas(GUIDDictionary dictionary, BLBaseGUID userType)
		{
			var typeAreasDict = SessionDataCache.Instance[this.server].AccessRuleEditorConfig.TypeAreasDictionary;
			if (!typeAreasDict.ContainsKey(userType))
				return;

			var areas = GetDictionary(DictionariesEnum.DYID_USER_ACCESS_AREA);
			foreach (BLUserTypeAccessArea area in typeAreasDict[userType])
			{
				var areaId = area.AccessArea;
				if (areas.ContainsKey(areaId))
					dictionary.Add(areaId, areas[areaId]);
			}
		}

		/// <summary>
		/// Adds type only when featureKey is enabled for this server. AddPlayer, AddAgent and
		/// AddAffiliate each pair a user type with its feature through this method.
		/// </summary>
		private void AddType(BLBaseGUID type, ICollection<BLBaseGUID> types, FeatureKeys featureKey)
		{
			if (FeatureManager.Instance.HasFeature(new Feature(featureKey), this.server, null))
				types.Add(type);
		}

		private void AddPlayer(ICollection<BLBaseGUID> types)
		{
			var userTypes = this.constants.UserTypes;
			this.AddType(userTypes.Player, types, FeatureKeys.P2P_REFERRING);
		}

		private void AddAgent(ICollection<BLBaseGUID> types)
		{
			var userTypes = this.constants.UserTypes;
			this.AddType(userTypes.Agent, types, FeatureKeys.AGENTS);
		}

		/// <summary>
		/// Affiliates are represented by the Webmaster user type and depend on the AFFILIATE
		/// feature.
		/// </summary>
		private void AddAffiliate(ICollection<BLBaseGUID> types)
		{
			var userTypes = this.constants.UserTypes;
			this.AddType(userTypes.Webmaster, types, FeatureKeys.AFFILIATE);
		}

		/// <summary>
		/// Shared by both trusted selectors, which differ only in the Any entry added before this
		/// call.
		/// </summary>
		private static void InitTrustedTypesDictionary(IDictionary<BLBaseGUID, string> dictionary)
		{
			dictionary.Add(BooleanGuids.True, "Trusted");
			dictionary.Add(BooleanGuids.False, "Not trusted");
		}

		private static void InitAllowedDeniedTypesDictionary(IDictionary<BLBaseGUID, string> dictionary)
		{
			dictionary.Add(BooleanGuids.True, "Allowed");
			dictionary.Add(BooleanGuids.False, "Denied");
		}
	}
}
