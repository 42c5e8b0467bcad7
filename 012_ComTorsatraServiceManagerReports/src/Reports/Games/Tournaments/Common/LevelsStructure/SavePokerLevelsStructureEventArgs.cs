/*
 * Outcome of a level structure save, raised by the service and passed on to selector callbacks.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    class SavePokerLevelsStructureEventArgs : EventArgs
    {
        /// <summary>
        /// Used for failures and for successes that return no report. Id, Name, type and flags stay
        /// at their defaults, so check IsLoaded before reading them.
        /// </summary>
        public SavePokerLevelsStructureEventArgs(bool isLoaded)
        {
            IsLoaded = isLoaded;
        }

        public SavePokerLevelsStructureEventArgs(bool isLoaded, TournamentType tournamentType, BLBaseGUID id, string name, bool hasZeroAnteLevel, bool editable)
        {
            IsLoaded = isLoaded;
            TournamentType = tournamentType;
            Id = id;
            Name = name;
            HasZeroAnteLevel = hasZeroAnteLevel;
            Editable = editable;
        }

        public bool IsLoaded { get; }
        public BLBaseGUID Id { get; }
        public string Name { get; }
        public bool Editable { get; }
        public TournamentType TournamentType { get; }
        public bool HasZeroAnteLevel { get; }
    }
}
