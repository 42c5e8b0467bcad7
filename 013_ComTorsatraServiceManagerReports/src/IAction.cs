using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Action callable on selected objects; its state decides if it is shown or enabled.
    /// </summary>
    public interface IAction
    {
        /// <summary>
        /// Описывает способ активации действия с помощью клавиатуры. <br/>
        /// В качестве значения может быть использован класс System.Windows.Input.KeyGesture.
        /// </summary>
        string KeyGesture { get; }

        /// <summary>
        /// Text shown for the action in menus and trees.
        /// </summary>
        string GetCaption();

        /// <summary>
        /// Rights needed to see or use the action.
        /// </summary>
        PermissionsInfo GetPermissions();

        /// <summary>
        /// Проверять состояние действия. 
        /// На основе проверки состояния действия, будет вычислено текущее состояние действия <see cref="ActionState"/>.
        /// </summary>
        /// <param name="args">Описывает контекст вызова действия<see cref="ActionArgs"/></param>
        ActionState CheckActionState(ActionArgs args);

        /// <summary>
        /// Выполняет действие.
        /// </summary>
        /// <param name="args">Описывает контекст вызова действия <see cref="ActionArgs"/></param>
        void Call(ActionArgs args);
    }
}
