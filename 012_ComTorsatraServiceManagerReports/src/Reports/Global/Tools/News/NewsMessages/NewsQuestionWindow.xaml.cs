/*
 * Window for the publish-news question, bound through BaseWindow to the given
 * PublishNewsQuestionViewModel; the constructor only passes that view model on and loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.NewsMessages
{
    internal partial class NewsQuestionWindow : BaseWindow
    {
        public NewsQuestionWindow(PublishNewsQuestionViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
