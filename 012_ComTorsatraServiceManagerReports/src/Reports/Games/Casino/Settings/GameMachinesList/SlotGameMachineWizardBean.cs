/*
 * Holds the data a slot game machine form is initialized from: the game list items, game names
 * keyed by BLBaseGUID, and the used game parameters.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	class SlotGameMachineWizardBean
	{
		public ComboDictionaryItems<String> Games { get; set; }
		public IDictionary<BLBaseGUID, String> GameNameDictionary { get; set; }
		public BLUsedGameParameters UsedGameParameters { get; set; }
	}
}
