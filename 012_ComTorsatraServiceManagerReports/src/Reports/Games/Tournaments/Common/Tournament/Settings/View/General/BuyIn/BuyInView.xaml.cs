using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn
{
    public partial class BuyInView : UserControl, System.Windows.Markup.IComponentConnector
    {
        internal CustomLayoutGroup BuyInsGroup;
        private bool _contentLoaded;

        public BuyInView()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }

            _contentLoaded = true;
            var resourceLocater = new System.Uri("/Reports;component/reports/games/tournaments/common/tournament/settings/view/general/buyin/buyinview.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            if (connectionId == 1)
            {
                BuyInsGroup = (CustomLayoutGroup)target;
            }
            else
            {
                _contentLoaded = true;
            }
        }
    }
}
