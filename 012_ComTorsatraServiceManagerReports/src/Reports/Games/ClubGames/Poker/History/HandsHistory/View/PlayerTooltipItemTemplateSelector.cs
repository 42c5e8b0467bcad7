/*
 * Chooses the data template for a player tooltip item by mapping the item's type to a resource key
 * and looking that key up from the container's resources.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    class PlayerTooltipItemTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            PlayerTooltipItemViewModel viewModel = item as PlayerTooltipItemViewModel;
            FrameworkElement element = container as FrameworkElement;

            // Returns null, so no template is chosen, when the item is not a tooltip item or the
            // container is not a FrameworkElement.
            if (viewModel == null || element == null)
                return null;

            string templateName = SelectTemplateName(viewModel.Type);

            // A key that is missing from the resources, or a resource that is not a DataTemplate,
            // also yields null rather than an exception.
            return element.TryFindResource(templateName) as DataTemplate;
        }

        private string SelectTemplateName(PlayerTooltipItemType type)
        {
            // Each tooltip item type needs a case here and a matching template resource. Types
            // without a case get no key.
            switch (type)
            {
                case PlayerTooltipItemType.ThirdPartySoft:
                    return "ThirdPartySoftPlayerTooltipTemplate";
                case PlayerTooltipItemType.Jackpot:
                    return "JackpotPlayerTooltipTemplate";
                case PlayerTooltipItemType.BountyJackpot:
                    return "BountyJackpotPlayerTooltipTemplate";
                case PlayerTooltipItemType.CaptchaPassed:
                    return "CaptchaPassedPlayerTooltipTemplate";
                case PlayerTooltipItemType.CaptchaFailed:
                    return "CaptchaFailedPlayerTooltipTemplate";
                case PlayerTooltipItemType.BanActive:
                    return "BanActivePlayerTooltipTemplate";
                case PlayerTooltipItemType.BanCompleted:
                    return "BanCompletedPlayerTooltipTemplate";
                case PlayerTooltipItemType.Kicked:
                    return "KickedPlayerTooltipTemplate";
                case PlayerTooltipItemType.Disconnect:
                    return "DisconnectPlayerTooltipTemplate";
                default:
                    return null;
            }
        }
    }
}
