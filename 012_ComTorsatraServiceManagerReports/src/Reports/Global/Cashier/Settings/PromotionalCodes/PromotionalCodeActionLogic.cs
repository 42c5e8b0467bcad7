/*
 * Prepares and opens the promotional code editor window for create, clone, edit or view. Every
 * public constructor chains to the private one, which sets up the services and a shared bean, and
 * then adds either a new BLPromoCode or the id of an existing code. Call fills the bean with
 * feature flags, dictionaries and session data, and shows the window. It then loads the existing
 * code, if there is one, followed by player filters, bonus settings and exchange rates, and only
 * then calls OnLoad on the view model. After a create or clone saves a code that uses an alias,
 * the code is reopened in a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
	internal class PromotionalCodeActionLogic
	{
		private readonly IServer server;
		private readonly PromotionalCodeBean bean;
		private readonly BLBaseGUID promoCodeId;
		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;
		private readonly ServerDictionaries serverDictionaries;

		private readonly PromoCodeService service;
		private readonly AccessRulesService accessRulesService;
		private readonly BonusService bonusService;
		private readonly BonusSettingDataService bonusSettingDataService;

		/// <summary>
		/// Create mode where the new code allows every usage type in the server's usage-type
		/// dictionary. This body can use serverDictionaries because the chained private constructor
		/// has already run.
		/// </summary>
		public PromotionalCodeActionLogic(IServer server, Type type) :
			this(server, OperationType.Create, type)
		{
			var promoUsageTypes = serverDictionaries.GetDictionary("DYID_TRANSACTION_PROMOCODE_USAGE_TYPE");
			bean.PromoCode = new BLPromoCode(promoUsageTypes.Keys.ToList(), server);
		}

		/// <summary>
		/// Create mode for a code tied to a referrer. The code's usage types are limited to
		/// NewUser, and the referrer is set on it.
		/// </summary>
		public PromotionalCodeActionLogic(BLUser referrer, IServer server, Type type) :
			this(server, type, SessionDataCache.Instance[server].Constants.TransactionPromoCodeType.NewUser)
		{
			bean.PromoCode.Referrer = referrer;
		}

		/// <summary>
		/// Create mode where the new code has just the single given usage type.
		/// </summary>
		public PromotionalCodeActionLogic(IServer server, Type type, BLBaseGUID usageType) :
			this(server, OperationType.Create, type)
		{
			bean.PromoCode = new BLPromoCode(new[] { usageType }, server);
		}

		/// <summary>
		/// Opens an existing code by id, using BLPromoCodeListItem as the service type.
		/// </summary>
		public PromotionalCodeActionLogic(BLBaseGUID promoCodeId, OperationType operationType, IServer server) :
			this(promoCodeId, operationType, server, typeof(BLPromoCodeListItem))
		{ }

		/// <summary>
		/// promoCodeId is set only here. In the create constructors it stays null, so Call does not
		/// load anything from the server.
		/// </summary>
		public PromotionalCodeActionLogic(BLBaseGUID promoCodeId, OperationType operationType, IServer server, Type type) :
			this(server, operationType, type)
		{
			this.promoCodeId = promoCodeId;
		}

		/// <summary>
		/// Shared setup that every public constructor runs first. It reads session constants and
		/// dictionaries for the server and creates the bean. It also wires UsageTypesChanged into
		/// the bean, so whoever holds the bean can refresh the bonus types offered.
		/// </summary>
		private PromotionalCodeActionLogic(IServer server, OperationType operationType, Type type)
		{
			this.server = server;

			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);

			bean = new PromotionalCodeBean
			{
				BonusSettingsBean = new BonusSettingsBean(),
				OperationType = operationType,
				UsageTypesChanged = UsageTypesChanged
			};

			service = new PromoCodeService(type, server);
			// Access rules are loaded for the Player user type, limited to the promo code player
			// filter area.
			accessRulesService = new AccessRulesService(server, constants.UserTypes.Player, new[] { constants.UserAccessAreas.PromoCodePlayersFilter });
			bonusService = new BonusService(server);
			bonusSettingDataService = new BonusSettingDataService(server);
		}

		/// <summary>
		/// Rebuilds the list of bonus types offered for the chosen usage types. FlatAmount always
		/// comes first. PercentOfDeposit is added next only when ExistingUserAndDeposit is chosen,
		/// followed by the seven fixed types. For example, [NewUser] gives 8 types, and
		/// [ExistingUserAndDeposit] gives 9.
		/// </summary>
		private void UsageTypesChanged(IReadOnlyList<PromoUsageType> usageMethods)
		{
			var bonusTypes = constants.BonusSettingTypes;
			var bonusTypeGuids = new List<BLBaseGUID> { bonusTypes.FlatAmount };
			if (usageMethods.Contains(PromoUsageType.ExistingUserAndDeposit))
			{
				bonusTypeGuids.Add(bonusTypes.PercentOfDeposit);
			}

			bonusTypeGuids.Add(bonusTypes.TicketToSettings);
			bonusTypeGuids.Add(bonusTypes.TicketToTournament);
			bonusTypeGuids.Add(bonusTypes.UpgradeCpLevel);
			bonusTypeGuids.Add(bonusTypes.OfflinePrize);
			bonusTypeGuids.Add(bonusTypes.IncludeToGroup);
			bonusTypeGuids.Add(bonusTypes.ExcludeFromGroup);
			bonusTypeGuids.Add(bonusTypes.RandomPrize);

			bonusService.SetAvailablePromoBonusTypes(bonusTypeGuids);
		}

		/// <summary>
		/// Both callbacks are optional. Adding a null handler to an event changes nothing. The
		/// returned view model is ready only after every load step has finished.
		/// </summary>
		public async Task<PromoCodeViewModel> Call(Action<bool, BLPromoCodeListItem> onSave = null, Action onCancel = null)
		{
			var featureManager = FeatureManager.Instance;
			bean.DepositsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.DEPOSITS), server);
			bean.ReferringEnabled = featureManager.HasFeatures(new FeaturesSet(FeatureOperator.Or, new Feature(FeatureKeys.AGENTS), new Feature(FeatureKeys.AFFILIATE), new Feature(FeatureKeys.P2P_REFERRING)), server);
			// True when the remote slave integration feature is off, or when the other listed
			// feature is on.
			bean.NewUserPromoUsageEnabled = featureManager.HasFeatures(
				FeaturesSet.Or(
					new FeatureNot(FeatureKeys.REMOTE_SLAVE_INTEGRATION),
					new Feature(FeatureKeys.SPARTAN_SPECIFIC)),
				server);

			bean.PeriodUnitTypeNames = serverDictionaries.GetDictionary("DYID_PROMOCODE_USAGE_PERIOD_UNIT");

			// Payment systems and, later, exchange rates are loaded only when the deposits feature
			// is on. Otherwise those bean properties stay null.
			if (bean.DepositsFeatureEnabled)
			{
				bean.PaymentSystems = serverDictionaries.GetDictionary("SYNTH_PAYMENT_SYSTEMS");
			}

			bean.TransactionPromoCodeStatusesDictionary = serverDictionaries.GetDictionary("DYID_TRANSACTION_PROMOCODE_STATUS");

			bean.TransactionPromoCodeStatus = constants.TransactionPromoCodeStatus;
			bean.TransactionPromoCodeType = constants.TransactionPromoCodeType;
			bean.UserTypes = constants.UserTypes;

			var userTypes = constants.UserTypes;
			var findUserService = new FindUserService(new[] { userTypes.Agent, userTypes.Player, userTypes.Webmaster }, server);
			bean.FacesByDomains = sessionData.FaceConfig.GroupedFacesCollection;
			bean.WebDocPageUrl = new WebDocPageUrl(server.Url);
			bean.Languages = sessionData.Languages;
			bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;

			var messenger = new Messenger();
			var findUserViewModel = new FindUserViewModel(findUserService, new SessionContext(server), messenger);
			var viewModel = new PromoCodeViewModel(bean, findUserViewModel, service, messenger, bonusService);
			viewModel.PromoCodeSaved += onSave;
			// The reopen-after-save handler is attached only for create and clone. For edit and
			// view, only the caller's onSave runs.
			if (bean.OperationType == OperationType.Create || bean.OperationType == OperationType.Clone)
			{
				viewModel.PromoCodeSaved += OnPromoCodeCreated;
			}

			viewModel.Closed += onCancel;

			var window = new PromoCodeWindow(viewModel);
			// The window opens before any server data has loaded. The view model is told through
			// OnLoad once loading ends.
			window.Show();

			// Static object.Equals is used so that a null id is handled without calling a method
			// on it.
			if (!Equals(promoCodeId, null))
			{
				// The existing code is loaded and stored in the bean before the other loads begin.
				await LoadPromoCode(promoCodeId);
			}

			var loadingTasks = new List<Task>
			{
				LoadPlayerFilters(),
				LoadBonusSettingsData()
			};

			if (bean.DepositsFeatureEnabled)
			{
				loadingTasks.Add(LoadExchangeRates());
			}

			// The remaining loads run at the same time, and each writes a different bean property.
			await Task.WhenAll(loadingTasks);
			viewModel.OnLoad();

			return viewModel;
		}

		/// <summary>
		/// Async void event handler, so errors are reported through ProcessError rather than
		/// thrown. It does nothing if the save did not create a code, if the code does not use an
		/// alias, or if the user has neither the edit nor the view permission. Edit is checked
		/// before view.
		/// </summary>
		private async void OnPromoCodeCreated(bool created, BLPromoCodeListItem promoCode)
		{
			if (!created)
			{
				return;
			}

			if (!promoCode.UseViaAlias)
			{
				return;
			}

			try
			{
				OperationType operationType;
				if (PermissionsUtils.Check("Edit promotional code (Server Explorer)", server))
				{
					operationType = OperationType.Edit;
				}
				else if (PermissionsUtils.Check("View promotional code (Server Explorer)", server))
				{
					operationType = OperationType.View;
				}
				else
				{
					return;
				}

				// The saved item's runtime type becomes the service type for the new window.
				var actionLogic = new PromotionalCodeActionLogic(promoCode.Guid, operationType, server, promoCode.GetType());
				await actionLogic.Call();
			}
			catch (Exception e)
			{
				e.ProcessError();
			}
		}

		/// <summary>
		/// Shows a proposed set of values in a view-only window and marks the differences from
		/// oldValues. If the new values carry a players filter, that filter is registered under the
		/// code's name before the window opens.
		/// </summary>
		public async Task ViewChanges(BLPromoCode newValues, BLPromoCode oldValues)
		{
			var playersFilter = newValues.Limits.OldPlayersFilter;
			if (playersFilter != null)
			{
				await service.PlayersFilterNavigationService.SetFilter(playersFilter, newValues.Name);
			}

			// This reuses this instance's bean, so its promo code and operation type are
			// overwritten.
			bean.PromoCode = newValues;
			bean.OperationType = OperationType.View;
			var viewModel = await Call();
			viewModel.SetOldValues(oldValues);
		}

		/// <summary>
		/// If the load fails, the method returns and leaves bean.PromoCode unchanged. For a clone,
		/// the GUID is cleared and the status reset to Active, so the copy does not keep the source
		/// code's identity or status.
		/// </summary>
		private async Task LoadPromoCode(BLBaseGUID promoCodeId)
		{
			var callResult = await service.GetPromoCode(promoCodeId);
			if (!callResult.IsLoaded)
			{
				return;
			}

			var promoCode = callResult.Value;
			if (bean.OperationType == OperationType.Clone)
			{
				promoCode.Guid = null;
				promoCode.Status = constants.TransactionPromoCodeStatus.Active;
			}

			bean.PromoCode = promoCode;
		}

		/// <summary>
		/// The currencies bean is stored on the main bean before loading starts, and it shares the
		/// current operation type. The currencies logic fills it in asynchronously.
		/// </summary>
		private Task LoadExchangeRates()
		{
			bean.CurrenciesBean = new CurrenciesBean
			{
				OperationType = bean.OperationType
			};
			var logic = new CurrenciesActionLogic(bean.CurrenciesBean, server);
			return logic.CallAsync();
		}

		/// <summary>
		/// If the access rules fail to load, PlayerFilterItems stays null.
		/// </summary>
		private async Task LoadPlayerFilters()
		{
			var callResult = await accessRulesService.LoadAccessRules();
			if (callResult.IsLoaded)
			{
				bean.PlayerFilterItems = callResult.Objects;
			}
		}

		/// <summary>
		/// If loading fails, BonusSettingsData stays null.
		/// </summary>
		private async Task LoadBonusSettingsData()
		{
			var callResult = await bonusSettingDataService.LoadBonusSettingsData();
			if (callResult.IsLoaded)
			{
				bean.BonusSettingsData = callResult.Value;
			}
		}
	}
}
