/*
 * Carries state between GameMachineActionLogic and the form. The logic fills in feature flags,
 * lists, the name mask and the GameChanged and Save actions. OnSave receives the result of each
 * save attempt.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using GamesSingleSelector = Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.GamesSingleSelector;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	internal class GameMachineBean
	{
		/// <summary>
		/// Set by the logic for the form to invoke. OnSave gets false when verification fails, and
		/// the server call's IsLoaded flag otherwise.
		/// </summary>
		public Action GameChanged;
		public Action Save;
		public Action<bool> OnSave;
		/// <summary>
		/// Set in GameChanged from the options of the selected game.
		/// </summary>
		public bool WeightFree { get; set; }
		public bool MachineDisabled
    	{
        	get;
        	set;
    	}
    	public bool JackpotEnabled
    	{
        	get;
        	set;
    	}
    	public bool DanishSlotEnabled
    	{
        	get;
        	set;
    	}
    	public OperationType OperationType
    	{
        	get;
        	set;
    	}
    	public GamesSingleSelector Games
    	{
        	get;
        	set;
    	}
    	public ICollection<string> Faces
    	{
        	get;
        	set;
    	}
    	public IDictionary<BLBaseGUID, string> AvailabilityTypes {
        	get;
        	set;
    	}
    	public string Face { get; set; }
    	public string RegExpMask { get; set; }
	}
}
