/*
 * Builds a multi-select filter over comp-points player levels, keyed by GUID and showing each
 * level's name. LevelsFilterGuiConverter loads the level names asynchronously, and its Value must
 * already hold a LevelsFilter when it does. Init then fills the selector, optionally putting a
 * Resources.N_A entry for the empty GUID first. Clone copies the include-empty option plus
 * whatever the base copy constructor takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter
{
	internal class LevelsFilter : BaseMultiSelector<BLBaseGUID, string>, IBaseMultiSelector<BLBaseGUID>, ICloneable
	{
		private readonly bool includeEmpty;

		public LevelsFilter()
		{
		}

		public LevelsFilter(SelectorParameters parameters)
		{
			// Only a LevelSelectorAttribute sets includeEmpty. Any other attribute, or the
			// parameterless constructor, leaves it false.
			if (parameters.Attribute is LevelSelectorAttribute levelSelectorAttribute)
			{
				includeEmpty = levelSelectorAttribute.IncludeEmpty;
			}
		}

		public void Init(BLPlayerLevelNames playerLevelNames)
		{
			var compPointsLevelNames = playerLevelNames.CompPointsLevelNames;

			if (compPointsLevelNames == null || !compPointsLevelNames.Any())
			{
				// A missing or empty level list is an error rather than an empty selector.
				throw new TorsatraException("List of compPoints levels is empty");
			}

			var levels = new Dictionary<BLBaseGUID, string>();

			if (includeEmpty)
			{
				levels.Add(BLBaseGUID.EmptyGuid, Resources.N_A);
			}

			foreach (var comPointsLevel in compPointsLevelNames)
			{
				// Dictionary.Add throws on a repeated key, including a level whose key equals
				// EmptyGuid when includeEmpty has already added that key.
				levels.Add(comPointsLevel.Key, comPointsLevel.Value);
			}

			base.Init(levels);
		}

		#region IBaseMultiSelector

		void IBaseMultiSelector<BLBaseGUID>.SetSelectedIds(IReadOnlyList<BLBaseGUID> keys)
		{
			SelectItems(keys);
		}

		public ICollection<BLBaseGUID> GetSelectedIds()
		{
			// Returns a new list, so callers can change it without touching the selector.
			return SelectedIds.ToList();
		}

		#endregion

		// we need only to copy options (fields) for further serialization to contentValue/displayValue
		public override object Clone()
		{
			return new LevelsFilter(this);
		}

		// Copy Ctor for clone
		private LevelsFilter(LevelsFilter levelsFilter) : base(levelsFilter)
		{
			includeEmpty = levelsFilter.includeEmpty;
		}
	}

	internal class LevelsFilterGuiConverter : ListSelectorGUIConverter, IAsyncLoader
	{
		private readonly PlayerLevelRepository playerLevelRepository;

		public LevelsFilterGuiConverter(PlayerLevelRepository playerLevelRepository)
		{
			this.playerLevelRepository = playerLevelRepository;
		}

		private LevelsFilter LevelsFilter => (LevelsFilter)Value;

		#region IAsyncLoader
		async Task<bool> IAsyncLoader.Load()
		{
			var asyncLoadResult = await playerLevelRepository.GetPlayerLevelNames();
			if (!asyncLoadResult.IsLoaded)
			{
				return false; // error
			}
			// Only the first loaded object is used. First throws if the loaded set is empty, and
			// the LevelsFilter cast throws if Value holds another type.
			var result = asyncLoadResult.Objects.Cast<BLPlayerLevelNames>().First();
			LevelsFilter.Init(result);
			return true;
		}
		#endregion
	}
}
