using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BombPot
{
    public class BombPotView : LayoutItem, System.Windows.Markup.IComponentConnector
    {
        private bool _contentLoaded;

        public BombPotView()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode] [GeneratedCode("PresentationBuildTasks", "4.0.0.0")] [EditorBrowsable(EditorBrowsableState.Never)]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }

            _contentLoaded = true;
            var resourceLocater = new System.Uri("/Reports;component/reports/games/tournaments/common/tournament/settings/view/general/bombpot/bombpotview.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [DebuggerNonUserCode] [GeneratedCode("PresentationBuildTasks", "4.0.0.0")] [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            _contentLoaded = true;
        }
    }
}
