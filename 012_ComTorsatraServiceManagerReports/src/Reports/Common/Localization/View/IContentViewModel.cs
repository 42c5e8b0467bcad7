/*
 * Contract for a view model with per-language content items, a default-language item, a check that
 * at least one language is filled and a selection command; covariant in T.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
    internal interface IContentViewModel<out T> where T : LocalizedContentViewModel
    {
        IReadOnlyList<T> LocalizedContentViewModels { get; }
        T DefaultLanguageLocalizedContentViewModel { get; }

        bool IsFilledAtLeastOneLanguage { get; }

        ICommand SelectionChangedCommand { get; }
    }
}
