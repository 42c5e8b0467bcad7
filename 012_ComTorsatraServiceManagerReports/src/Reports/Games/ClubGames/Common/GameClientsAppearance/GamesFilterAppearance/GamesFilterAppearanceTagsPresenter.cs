/*
 * Maps tag appearances with icons between the business-level type and the view model used by the
 * tags menu, and can fill its tags from a games-list highlighting section. Convert and ConvertBack
 * copy the type, tag text and icon data each way. CopyFromGamesInListHighlighting first calls Save
 * on the games list control, then hands CopyTags the desktop tags of either the given section or,
 * when that section is disabled, the default section.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesFilterAppearance
{
	internal class GamesFilterAppearanceTagsPresenter : GameClientsTagsPresenter<TagAppearanceWithIconViewModel, BLTagAppearanceWithIcon>
	{
		private readonly IAppearanceControl gamesListControl;

		public GamesFilterAppearanceTagsPresenter(IGamesClientsTagsMenu menu, IAppearanceControl gamesListControl, IReadOnlyDictionary<TagType, IReadOnlyList<string>> predefinedTags) : base(menu, predefinedTags)
		{
			this.gamesListControl = gamesListControl;
		}

		protected override TagAppearanceWithIconViewModel Convert(BLTagAppearanceWithIcon tagAppearance)
		{
			return new TagAppearanceWithIconViewModel
			{
				Type = tagAppearance.Type,
				Tag = tagAppearance.Tag,
				IconData = tagAppearance.IconData
			};
		}

		protected override BLTagAppearanceWithIcon ConvertBack(TagAppearanceWithIconViewModel viewModel)
		{
			return new BLTagAppearanceWithIcon(viewModel.Type)
			{
				Tag = viewModel.Tag,
				IconData = viewModel.IconData
			};
		}

		protected override TagAppearanceWithIconViewModel CreateTag(TagType type, string tag)
		{
			// A tag created here leaves IconData unset, so it starts with no icon.
			return new TagAppearanceWithIconViewModel()
			{
				Type = type,
				Tag = tag
			};
		}

		public void CopyFromGamesInListHighlighting(BLGameClientGamesInListHighlighting gamesListSettings, BLGameClientGamesInListHighlighting defaultGamesListSettings)
		{
			gamesListControl.Save();
			// A disabled section falls back to the defaults, so the copy always draws from one of
			// the two sections and never from an empty set chosen by the flag.
			CopyTags(gamesListSettings.Enabled ? gamesListSettings.GetDesktopTags() :
				defaultGamesListSettings.GetDesktopTags());
		}
	}
}
