/*
 * Shared state between RakeStructureActionLogic and the form: the structure being edited, the
 * operation type, and callbacks each side fills in for the other.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

class RakeStructureBean
{
    public BLRakeStructure RakeStructure { get; set; }

    public Action<bool> OnLoad;

    public Action<bool> OnSave;

    public Action EditNumbers;

    public Func<bool> Validate;

    public OperationType OperationType { get; set; }

    public Action Save;
}
