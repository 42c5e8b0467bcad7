/*
 * Edits the settings of a session-based contest as either one formula or a list of condition and
 * formula rows, and converts them to and from SessionBasedContestSettingParameters. SetData must
 * run first, because it builds the formula parameter menu. CreateCondition hands that menu to
 * every row, and validation uses it as the list of allowed parameters. SetParameters loads saved
 * rows and picks the mode, and Save writes them back. Validation reruns whenever the Conditions
 * collection or ConditionErrors changes, and subclasses only choose which SessionBasedConfig of
 * the editor config applies.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
  internal abstract class SessionBasedViewModel : ContestParametersViewModel, IGamesFilterViewModelContainer, IPlayersFilterViewModelContainer
  {
    /// <summary>
    /// Turns the formula parameter menu structure and default currency into menu items; it is built
    /// once and reused on each SetData call.
    /// </summary>
    private readonly FormulaMenuCreator formulaMenuCreator;

    /// <summary>
    /// True when the whole setting is a single formula with no condition; false when Conditions
    /// holds the rows.
    /// </summary>
    private bool simpleExpression;
    private IReadOnlyDictionary<string, BLConditionObject> conditionObjects;
    private ObservableCollection<IMenuItem> formulaParameterMenuItems;

    private int currencyConditionType;
    private string simpleExpressionFormula;
    private ObservableCollection<ExtendedCondition> conditions;
    /// <summary>
    /// Error text reported by the conditions control; a non-empty value makes the Conditions
    /// property invalid.
    /// </summary>
    private string conditionErrors;

    /// <summary>
    /// Selects the part of the editor configuration that belongs to the concrete contest kind.
    /// </summary>
    protected abstract SessionBasedConfig GetSessionBasedConfig(ContestEditorConfig config);

    protected SessionBasedViewModel(
      GamesFilterViewModel gamesFilterViewModel,
      AccessRuleSingleSelectionViewModel playersFilterViewModel,
      ConditionsData conditionsData,
      IDictionary<string, IDictionary<string, string>> formulaParameterMenuStructure,
      string defaultCurrency)
    {
      GamesFilterViewModel = gamesFilterViewModel;
      AccessRulesViewModel = playersFilterViewModel;
      ConditionsData = conditionsData;

      formulaMenuCreator = new FormulaMenuCreator(formulaParameterMenuStructure, defaultCurrency);

      Conditions = new ObservableCollection<ExtendedCondition>();
      // Any add, remove or replace in the rows revalidates Conditions, so a list that becomes
      // empty is reported at once.
      Conditions.CollectionChanged +=
        (sender, args) =>
          {
            Validate(nameof(Conditions));
          };
    }

    public GamesFilterViewModel GamesFilterViewModel { get; }
    public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }
    public ConditionsData ConditionsData { get; }

    public bool SimpleExpression
    {
      get
      {
        return simpleExpression;
      }
      set
      {
        SetPropertyValue(ref simpleExpression, value, nameof(SimpleExpression));
      }
    }

    public IReadOnlyDictionary<string, BLConditionObject> ConditionObjects
    {
      get
      {
        return conditionObjects;
      }
      set
      {
        SetPropertyValue(ref conditionObjects, value, nameof(ConditionObjects));
      }
    }

    public ObservableCollection<IMenuItem> FormulaParameterMenuItems
    {
      get
      {
        return formulaParameterMenuItems;
      }
      set
      {
        SetPropertyValue(ref formulaParameterMenuItems, value, nameof(FormulaParameterMenuItems));
      }
    }

    public int CurrencyConditionType
    {
      get
      {
        return currencyConditionType;
      }
      set
      {
        SetPropertyValue(ref currencyConditionType, value, nameof(CurrencyConditionType));
      }
    }

    public string SimpleExpressionFormula
    {
      get
      {
        return simpleExpressionFormula;
      }
      set
      {
        SetPropertyValue(ref simpleExpressionFormula, value, nameof(SimpleExpressionFormula));
      }
    }

    public ObservableCollection<ExtendedCondition> Conditions
    {
      get
      {
        return conditions;
      }
      set
      {
        SetPropertyValue(ref conditions, value, nameof(Conditions));
      }
    }

    public string ConditionErrors
    {
      get
      {
        return conditionErrors;
      }

      set
      {
        // Revalidates Conditions so that the new error text appears as an error on that property.
        if (SetPropertyValue(ref conditionErrors, value, nameof(ConditionErrors)))
        {
          OnConditionErrorsChanged();
        }
      }
    }

    private void OnConditionErrorsChanged()
    {
      Validate(nameof(Conditions));
    }

    public override void SetData(ContestEditorConfig contestEditorConfig)
    {
      // Must run before SetParameters: the menu items stored here are given to every
      // FormulaViewModel that CreateCondition builds, and validation draws the allowed parameter
      // names from them.
      SessionBasedConfig sessionBasedConfig = GetSessionBasedConfig(contestEditorConfig);

      FormulaParameterMenuItems = formulaMenuCreator.Create(sessionBasedConfig.FormulaParameters);
      ConditionObjects = sessionBasedConfig.ConditionObjects;
    }

    public override void SetDefault(ContestSettingBean bean)
    {
      // New settings start in single-formula mode.
      SimpleExpression = true;
    }

    public override void SetParameters(ContestSettingParameters contestSettingParameters)
    {
      // The cast throws for any other parameters type, and rows needs at least one entry because
      // First throws on an empty list.
      IReadOnlyList<SessionBasedExpressionRow> rows = ((SessionBasedContestSettingParameters)contestSettingParameters).Rows;

      SessionBasedExpressionRow firstForSimple = rows.First();
      // Single-formula mode is chosen only for exactly one row whose condition is null or empty;
      // for example, one row with an empty condition and formula X loads as X, while one row with
      // a condition, or any two rows, load as conditions.
      SimpleExpression = rows.Count == 1 && string.IsNullOrEmpty(firstForSimple.Condition);
      if (SimpleExpression)
      {
        SimpleExpressionFormula = firstForSimple.Formula;
      }
      else
      {
        // A new collection makes the conditions control reload its rows, so the handler from
        // the constructor is attached to it again.
        Conditions =
          new ObservableCollection<ExtendedCondition>(
            rows.Select(CreateCondition));
        Conditions.CollectionChanged += (sender, args) => Validate(nameof(Conditions));
      }
    }

    private
    ExtendedCondition
    CreateCondition(SessionBasedExpressionRow row)
    {
      return
        new ExtendedCondition(
          row.Condition,
          new FormulaViewModel(
            row.Formula, formulaParameterMenuItems));
    }

    public override ContestSettingParameters Save()
    {
      // Saves one row built from the formula alone, which SetParameters reads back as
      // single-formula mode when that row's condition is empty.
      if (SimpleExpression)
      {
        return new SessionBasedContestSettingParameters(new SessionBasedExpressionRow(SimpleExpressionFormula));
      }

      // Row order follows the order of Conditions.
      List<SessionBasedExpressionRow> expressions = Conditions.Select(CreateRow).ToList();
      return new SessionBasedContestSettingParameters(expressions);
    }

    private static SessionBasedExpressionRow CreateRow(ExtendedCondition condition)
    {
      // The cast throws if a condition's Data is anything other than a FormulaViewModel.
      var formula = (FormulaViewModel)condition.Data;
      return new SessionBasedExpressionRow(condition.Condition, formula.Formula);
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
      // The formula is checked only in single-formula mode, against the parameters gathered from
      // all formula menu items.
      if (SimpleExpression && propertyName == nameof(SimpleExpressionFormula))
      {
        var validator = new FormulaValidator(FormulaParameterMenuItems.SelectMany(item => item.GetParameters()).ToList());
        if (!validator.Validate(SimpleExpressionFormula, out string error))
        {
          yield return new ValidationError(error);
        }
      }

      // In conditions mode, an empty list and any ConditionErrors text are reported as separate
      // errors; in single-formula mode, Conditions never yields an error.
      if (!SimpleExpression && propertyName == nameof(Conditions))
      {
        if (Conditions.Count == 0)
        {
          yield return new ValidationError("Please add condition");
        }

        if (!string.IsNullOrEmpty(ConditionErrors))
        {
          yield return new ValidationError(ConditionErrors);
        }
      }
    }
  }
}
