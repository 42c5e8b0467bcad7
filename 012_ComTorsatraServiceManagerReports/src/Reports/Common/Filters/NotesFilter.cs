/*
 * Multi-selector whose options are the color mark names from ColorMarkConverter; both public
 * constructors fill it the same way, and Clone copies it through the base copy constructor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {
    class NotesFilter : BaseMultiSelector<string, string> {

        /// <summary>
        /// Copy constructor used by Clone; copying the state is left to the base class.
        /// </summary>
        private NotesFilter(NotesFilter filter) : base(filter) { }

        public NotesFilter(SelectorParameters parameters) {
            Init();
        }


        public NotesFilter(IServer server) {
            Init();
        }

        private void Init() {
            ColorMarkConverter converter = new ColorMarkConverter();
            Init(converter.Names);
        }

        public override object Clone() {
            return new NotesFilter(this);
        }
    }
}
