/*
 * Reuses the level change history filter for a single player's view, changing only which fields
 * the panel lists. GetTransport is inherited unchanged, so the player login, short ID and face
 * filters are still sent with whatever values they hold.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Properties;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory
{
    /// <summary>
    /// Отчет BLPlayerLevelChangeForPlayerFilter
    /// </summary>  
    [Paging]
    [ClassVersion("1.4")]
    [Serializable]
    class BLPlayerLevelChangeForPlayerFilter : BLPlayerLevelChangeFilter
    {
        protected BLPlayerLevelChangeForPlayerFilter() { }
        protected BLPlayerLevelChangeForPlayerFilter(IServer server) : base(server) { }
        protected BLPlayerLevelChangeForPlayerFilter(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Порядок сортировки свойств фильтров в панели
        /// </summary>
        /// <returns></returns>
        public override string[] GetOrderProperties()
        {
            // Leaves out PlayerLogin, PlayerShortId and Face, which the base order includes.
            return new[]
            {
                nameof(Period),
                nameof(InitiatorLogin),
                nameof(Levels),
                nameof(ChangeTypes),
            };
        }
    }
}
