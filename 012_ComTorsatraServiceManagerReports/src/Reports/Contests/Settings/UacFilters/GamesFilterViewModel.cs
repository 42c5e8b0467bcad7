/*
 * View models for the games and tables filters of a contest setting. Both hold the access rule
 * selection, and the tables variant also tracks whether the contest is a lottery and which game
 * types are available.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters
{
	internal class GamesFilterViewModel : BaseViewModel
	{
		public GamesFilterViewModel( AccessRuleSingleSelectionViewModel accessRulesViewModel )
		{
			AccessRulesViewModel = accessRulesViewModel;
		}

		public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }
	}

	internal class TablesFilterViewModel : GamesFilterViewModel
	{
		public TablesFilterViewModel( AccessRuleSingleSelectionViewModel accessRulesViewModel ) : base( accessRulesViewModel ) { }

		private bool isLottery;
		public bool IsLottery { get => isLottery; set => SetPropertyValue( ref isLottery, value ); }

		private IReadOnlyList<string> gamesTypes;
		public IReadOnlyList<string> GamesTypes { get => gamesTypes; set => SetPropertyValue( ref gamesTypes, value ); }

		/// <summary>
		/// Sets the lottery flag, which is false unless passed, and takes the bean's game type list
		/// by reference.
		/// </summary>
		public void Init( ContestSettingBean bean, bool isLottery = false )
		{
			IsLottery = isLottery;

			GamesTypes = bean.GamesTypes;
		}
	}
}
