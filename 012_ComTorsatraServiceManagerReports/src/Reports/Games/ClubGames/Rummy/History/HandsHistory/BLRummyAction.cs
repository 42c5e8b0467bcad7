/*
 * Holds one action from a rummy turn: its name and a flag marking it as important for display.
 * Both are copied from the transport action in the constructor and exposed read-only.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    internal class BLRummyAction
    {
        public BLRummyAction(TRummyAction transport)
        {
            this.important = transport.important;
            this.name = transport.name;
        }
         
        /// <summary>
        /// Признак важного действия для отображения в интерфейсе 
        /// </summary>
        public bool Important
        {
            get
            {
                return this.important;
            }
        }
   
        /// <summary>
        /// Название действия
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Both fields are readonly, so an action cannot change after construction.
        /// </summary>
        private readonly bool important;
        private readonly string name;
    }
}
