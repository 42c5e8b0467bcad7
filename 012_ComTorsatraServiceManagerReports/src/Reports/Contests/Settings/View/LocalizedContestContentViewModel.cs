/*
 * Holds one language's contest content: a name plus a description kept in an HTML editor view
 * model. A non-empty name marks the language as filled.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
    internal class LocalizedContestContentViewModel : LocalizedContentViewModel
    {
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            Justification = SuppressMessageJustifications.SuppressForBinding)]
        public LocalizedContestContentViewModel(HtmlTextViewModel descriptionViewModel)
        {
            this.DescriptionViewModel = descriptionViewModel;
        }

        public HtmlTextViewModel DescriptionViewModel { get; }

        private string name;
        public string Name
        {
            get => this.name;
            set
            {
                if (this.SetPropertyValue(ref this.name, value))
                {
                    // IsFilled follows only the name. The description never affects it, and it
                    // updates only when the name actually changes.
                    this.IsFilled = !string.IsNullOrEmpty(value);
                }
            }
        }

        public string Description
        {
            // Has no storage of its own; reads and writes go straight to the HTML editor's text.
            get => this.DescriptionViewModel.TextWithHtmlEditorMode;
            set => this.DescriptionViewModel.TextWithHtmlEditorMode = value;
        }
    }
}
