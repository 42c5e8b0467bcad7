/*
 * Levels structure view model with change notification, read-only and export flags and a name;
 * Create, LoadStructureItems, LoadStructure by id and Save run as tasks, with Save yielding a
 * bool.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    internal interface IPokerLevelsStructureViewModel : INotifyPropertyChanged
    {
        bool IsReadOnly { get; set; }

        bool EnableExport { get; set; }

        string StructureName { get; set; }

        Task Create();

        Task LoadStructureItems();

        Task LoadStructure(BLBaseGUID structureId);

        Task<bool> Save();
    }
}
