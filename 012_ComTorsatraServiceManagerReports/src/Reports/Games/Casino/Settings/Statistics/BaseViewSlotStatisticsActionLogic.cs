/*
 * Drives a statistics window. Subclasses fill a ViewStatisticsBean through the constructors and
 * implement LoadStatistics; Call opens the form and starts the load. LoadStatisticsCompleted then
 * stores the first loaded result in the bean and signals its OnLoad callback.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal abstract class BaseViewSlotStatisticsActionLogic
    {
        protected readonly IServer server;
        protected readonly ViewStatisticsBean bean;

        /// <summary>
        /// Passes a null face for statistics types that have none.
        /// </summary>
        protected BaseViewSlotStatisticsActionLogic(SlotStatisticsType statisticsType, string gameCaption, IServer server)
            : this (statisticsType, null, gameCaption, server)
        {
        }

        protected BaseViewSlotStatisticsActionLogic(SlotStatisticsType statisticsType, string face, string gameCaption,
            IServer server)
        {
            this.server = server;
            bean = new ViewStatisticsBean
            {
                Face = face,
                GameCaption = gameCaption,
                StatisticsType = statisticsType
            };
        }

        public void Call()
        {
            // The room feature flag is true when the server lacks the DANISH_SLOT feature, and it
            // is set before the form is built from the bean.
            bean.ShowRoomFeature =
                FeatureManager.Instance.HasFeature(
                    new FeatureNot(FeatureKeys.DANISH_SLOT), server, null);
            ViewSlotStatisticForm form = new ViewSlotStatisticForm(bean);
            // In the subclasses the load is an async call, so the form appears before results
            // arrive.
            LoadStatistics();
            form.Show();
        }

        protected void LoadStatisticsCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                bean.Statistics = CollectionUtils.GetFirstElement<BLStatisticsRecords>(eventArgs.Objects);
            }

            // OnLoad also runs on failure and receives false, while Statistics keeps its earlier
            // value.
            if (bean.OnLoad != null)
            {
                bean.OnLoad(eventArgs.IsLoaded);
            }
        }

        protected abstract void LoadStatistics();
    }
}
