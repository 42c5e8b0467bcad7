/*
 * Base for error handlers. Handle does nothing for an empty collection; otherwise it asks the
 * subclass for a message built from the errors and shows it through
 * MessageHelper.ShowErrorMessage.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Обработчик ошибок
    /// </summary>
    internal abstract class BaseLogicErrorHandler
    {

        /// <summary>
        /// Called only with a non-empty collection.
        /// </summary>
        protected abstract string GetErrorMessage(ICollection<BLLogicError> logicErrors);

        /// <summary>
        /// Показать сообщение об ошибке
        /// </summary>
        public void Handle(ICollection<BLLogicError> logicErrors)
        {
            if (logicErrors.IsEmpty())
            {
                return;
            }

            ShowError(GetErrorMessage(logicErrors));
        }

        /// <summary>
        /// Показать информационное сообщение с ошибкой
        /// </summary>
        private static void ShowError(string message)
        {
            MessageHelper.ShowErrorMessage(message);
        }
    }
}
