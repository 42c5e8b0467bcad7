/*
 * View contract for reserving a slot machine: callers set the machine name, read the hours and the
 * reserve-for-player choice, validate the editors, enable saving and show or close the view.
 * OnSave receives the loaded flag and a list of logic errors, and FindUserView looks up a user.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common
{
    internal interface IReserveSlotMachineView
    {
        FoundUserByNicknameOrShortIdView FindUserView { get; }
        void SetMachineName(string machineName);
        int Hours { get; set; }
        bool ReserveForPlayerChecked { get; set; }
        void OnReserveForPlayerChecked(bool reserveForPlayerChecked);
        bool ValidateEditors();
        void Close();
        void Show();

        void EnableSave(bool enable);

        void OnSave(bool isLoaded, IReadOnlyList<BLLogicError> errors);
    }
}
