/*
 * Binds the enable-machine form to the shared reserve presenter, passing the form this presenter
 * through SetPresenter after the base constructor wires the service and search.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable
{
    internal class EnableGameMachinesPresenter : BaseReserveSlotMachinePresenter
    {
        public EnableGameMachinesPresenter(EnableSlotMachineService enableSlotMachineService, EnableSlotMachineForm view)
            : base(enableSlotMachineService, view)
        {
            view.SetPresenter(this);
        }
    }
}
