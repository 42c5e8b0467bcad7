using DevExpress.Data.Filtering.Helpers;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.View
{
  internal class LbpTableConditionsControl : ExtendedConditionsControl.ExtendedConditionsControl, System.Windows.Markup.IComponentConnector
  {
    private bool _contentLoaded;

    public LbpTableConditionsControl()
    {
      this.InitializeComponent();
    }

    protected override INodesFactory CreateExtendedNodesFactory()
    {
      return new LbpTableConditionsControlNodesFactory(currencyConverter);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
        return;
      this._contentLoaded = true;
      Application.LoadComponent(this, new System.Uri("/Reports;component/reports/contests/settings/tournamentslbptable/view/lbptableconditionscontrol.xaml", System.UriKind.Relative));
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
      this._contentLoaded = true;
    }
  }
}
