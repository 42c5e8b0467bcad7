/*
 * Base for the per-rule settings panels of the prize distribution window. Subclasses supply
 * CreateConfig. The default Load sends that config, with the tournament id and rule, to the
 * repository and shows the returned memo text as HTML. The money helpers format amounts in the
 * tournament's wallet type using the shared format provider.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using static Com.Torsatra.ServiceManager.Reports.Common.TextSources.TextSourceFormatter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View
{
	internal abstract class RuleViewModel : BaseValidateViewModel
	{
		private readonly DistributePrizesData data;
		private readonly CanceledTournamentRepository repository;
		/// <summary>
		/// Protected so subclasses can read the tournament state when building their panels and
		/// configs.
		/// </summary>
		protected readonly CanceledTournamentState tournamentState;
		private readonly PrizesDistributionRule rule;
		private bool isLoading;
		private string ruleParametersHtml;
		private bool ruleParametersVisible;

		protected RuleViewModel(DistributePrizesData data, CanceledTournamentRepository repository, CanceledTournamentState tournamentState, PrizesDistributionRule rule)
		{
			this.data = data;
			this.repository = repository;
			this.tournamentState = tournamentState;
			this.rule = rule;
			ruleParametersVisible = true;
		}

		public bool IsLoading
		{
			get => isLoading;
			set => SetPropertyValue(ref isLoading, value);
		}

		public string RuleParametersHtml
		{
			get => ruleParametersHtml;
			set => SetPropertyValue(ref ruleParametersHtml, value);
		}

		public bool RuleParametersVisible
		{
			get => ruleParametersVisible;
			set => SetPropertyValue(ref ruleParametersVisible, value);
		}

		public abstract RuleConfig CreateConfig();

		public virtual Task Load()
		{
			return LoadParameters();
		}

		/// <summary>
		/// If the result is not loaded, the previous HTML stays as it was. An exception from the
		/// repository call is not caught here.
		/// </summary>
		private async Task LoadParameters()
		{
			var args = new CalculateRuleParametersArgs(tournamentState.Id, rule, CreateConfig());
			var result = await repository.CalculateRuleParameters(args);
			if (result.IsLoaded)
			{
				RuleParametersHtml = Format(result.Value.MemoText);
			}
		}

		/// <summary>
		/// Zero or negative amounts give an empty string, so only positive amounts are shown; for
		/// example, 12.5 is formatted as money and 0 is left blank.
		/// </summary>
		protected string FormatPositiveMoney(decimal value)
		{
			if (value <= 0)
			{
				return string.Empty;
			}

			return FormatMoney(value);
		}

		protected string FormatMoney(decimal value)
		{
			var money = new Money(value, tournamentState.WalletType, false);
			return money.ToString(data.FormatProvider);
		}
	}
}
