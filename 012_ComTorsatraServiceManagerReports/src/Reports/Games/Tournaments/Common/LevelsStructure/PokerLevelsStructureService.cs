/*
 * Base for the per-type level structure services. Subclasses supply loading, listing, creating and
 * updating. This class chooses between create and update, shows logic errors and reports the
 * outcome through LevelStructureSaved.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    abstract class PokerLevelsStructureService
    {
        public event Action<SavePokerLevelsStructureEventArgs> LevelStructureSaved;

        public abstract Task<CallResult<PokerLevelsStructure>> GetStructureById(BLBaseGUID structureId);
        protected abstract Task<AsyncCallEventArgs> CreateStructure(PokerLevelsStructure structure);
        protected abstract Task<AsyncCallEventArgs> UpdateStructure(PokerLevelsStructure structure);
        public abstract Task<ListCallResult<PokerLevelsStructureDictionaryItem>> GetStructureItems();

        /// <summary>
        /// A structure with no Id is created and one with an Id is updated. Logic errors are shown
        /// first. The event is then raised whether or not the call succeeded, and the method
        /// returns the call's IsLoaded.
        /// </summary>
        public async Task<bool> SaveStructure(PokerLevelsStructure structure)
        {
            var result = await (structure.Id != null ? UpdateStructure(structure) : CreateStructure(structure));

            if (result.LogicErrors.Any())
                GUIUtils.ShowLogicErrorMessages(result.LogicErrors);

            SendLevelStructureSavedEvent(result);
            return result.IsLoaded;
        }

        private void SendLevelStructureSavedEvent(AsyncCallEventArgs result)
        {
            SavePokerLevelsStructureEventArgs args;
            if (result.IsLoaded)
            {
                // Only the first changed object is read, and it is cast to
                // PokerLevelsStructureReport. If there is none, the event still reports success
                // but carries no id, name or flags.
                var structureReport = result.ChangedObjects.Cast<PokerLevelsStructureReport>().FirstOrDefault();
                args = structureReport != null
                    ? new SavePokerLevelsStructureEventArgs(true, structureReport.StructureType, (BLBaseGUID) structureReport.Guid, structureReport.Name, structureReport.HasZeroAnteLevel, structureReport.Editable)
                    : new SavePokerLevelsStructureEventArgs(true);
            }
            else
            {
                args = new SavePokerLevelsStructureEventArgs(false);
            }

            LevelStructureSaved?.Invoke(args);
        }
    }
}
