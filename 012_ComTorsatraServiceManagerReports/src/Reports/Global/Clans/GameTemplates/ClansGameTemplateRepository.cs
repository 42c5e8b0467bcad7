/*
 * Sends the server calls behind clan game templates: fetching one template, saving one, listing
 * the enabled ones and loading the default stakes dictionary. The server returns transport
 * converters. These methods unwrap them into ClanGameTemplate or ClanGameTemplateStakes objects
 * before returning, and GameTemplateService consumes the results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class ClansGameTemplateRepository : BaseRepository
	{
		public ClansGameTemplateRepository(IServer server)
			: base(server)
		{
		}

		public async Task<AsyncCallEventArgs> GetGameTemplate(BLBaseGUID templateId)
		{
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_CLAN_GAME_TEMPLATE,
				server,
				new object[] { templateId },
				typeof(ClanGameTemplateTransportConverter));
			// A failed call is returned unchanged so the caller can read IsLoaded.
			if (!result.IsLoaded)
			{
				return result;
			}

			// Objects may be null here, in which case null passes into the new args.
			var objects = result.Objects?
				.Cast<ClanGameTemplateTransportConverter>()
				.Select(converter => converter.Template)
				.ToList();
			// Rebuilds the args keeping ChangedObjects, TotalRecords and QueryId, but with Objects
			// now holding ClanGameTemplate instances; GameTemplateService.GetGameTemplate casts to
			// that type.
			return new AsyncCallEventArgs(objects, result.ChangedObjects, result.TotalRecords, result.QueryId);
		}

		public Task<AsyncCallEventArgs> SetGameTemplate(ClanGameTemplate template)
		{
			// The template is converted to its transport form before sending. GameTemplateService
			// reads only IsLoaded from this result.
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.SET_CLAN_GAME_TEMPLATE,
				this.server,
				new object[] { ClanGameTemplateTransportConverter.ConvertToTransport(template, this.server) },
				typeof(ClanGameTemplatesReport));
		}

		public async Task<ListCallResult<ClanGameTemplateStakes>> GetClanGameTemplateStakes()
		{
			DictionaryServiceResult<ClanGameTemplateStakesTransportConverter> dictionaryServiceResult =
				await DictionarySimplifiedServiceCall
					.AsyncCallTask<ClanGameTemplateStakesTransportConverter>(
						DictionaryServiceMethodIdCM.GET_STAKES_ANTE_FOR_DEFAULT_CLAN_GAME_TEMPLATES, server);
			// Each dictionary entry is unwrapped to its ClanGameTemplateStakes; a failed load
			// yields EmptyList.
			return dictionaryServiceResult.IsLoaded
				? new ListCallResult<ClanGameTemplateStakes>(dictionaryServiceResult.Objects
					.Select(item => item.ClanGameTemplateStakes)
					.ToList())
				: ListCallResult<ClanGameTemplateStakes>.EmptyList;
		}

		public async Task<ListCallResult<ClanGameTemplate>> GetEnabledGameTemplates()
		{
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_ENABLED_CLAN_GAME_TEMPLATES,
				this.server,
				typeof(ClanGameTemplateTransportConverter));
			// A failed call and a successful call with no templates both yield EmptyList.
			if (!result.IsLoaded || result.Objects.Count == 0)
			{
				return ListCallResult<ClanGameTemplate>.EmptyList;
			}

			IReadOnlyList<ClanGameTemplate> objects = result.Objects
				.Cast<ClanGameTemplateTransportConverter>()
				.Select(converter => converter.Template)
				.ToList();
			return new ListCallResult<ClanGameTemplate>(objects);
		}
	}
}
