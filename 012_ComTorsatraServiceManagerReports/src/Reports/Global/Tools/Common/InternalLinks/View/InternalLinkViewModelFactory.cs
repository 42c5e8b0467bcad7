/*
 * Builds one editor view model per requested link type, in the order given. A Web link gets a
 * plain url editor. Tournament and tournament-setting links get editors that wrap a search view
 * model, whose search service is created from the server and which shares the factory's messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
	internal class InternalLinkViewModelFactory
	{
		private readonly IServer server;
		private readonly DevExpress.Mvvm.IMessenger messenger;

		public InternalLinkViewModelFactory(IServer server, DevExpress.Mvvm.IMessenger messenger)
		{
			this.server = server;
			this.messenger = messenger;
		}

		public IReadOnlyList<InternalLinkViewModel> CreateViewModels(IReadOnlyCollection<InternalLinkType> linkTypes)
		{
			// New instances are created on every call, so duplicate types in linkTypes produce
			// separate editors of the same type.
			return linkTypes.Select(GetViewModel).ToList();
		}

		private InternalLinkViewModel GetViewModel(InternalLinkType internalLinkType)
		{
			switch (internalLinkType)
			{
				case InternalLinkType.Web:
					return new UrlInternalLinkViewModel();
				case InternalLinkType.Tournament:
					// A new search-service factory is created for each editor; nothing is cached
					// between calls.
					var findTournamentServiceFactory = new FindTournamentServiceFactory(server);
					return new TournamentInternalLinkViewModel(new FindTournamentViewModel(findTournamentServiceFactory.Create(), messenger));
				case InternalLinkType.TournamentSetting:
					var findTournamentSettingServiceFactory = new FindTournamentSettingServiceFactory(server);
					return new TournamentSettingInternalLinkViewModel(new FindTournamentSettingViewModel(findTournamentSettingServiceFactory.Create(), messenger));
				// Game, TableSetting and any other value have no editor here and are rejected.
				default:
					throw new ArgumentOutOfRangeException(nameof(internalLinkType),
						$"Cant find viewModel for internal link type: {internalLinkType}");
			}
		}
	}
}
