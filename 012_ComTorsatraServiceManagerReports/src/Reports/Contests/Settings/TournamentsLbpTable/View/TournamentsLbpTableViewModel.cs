/*
 * Edits tournament LBP table contest settings, either as one unconditional points table or as a
 * list of conditions that each carry their own table. Init must run first, because it builds the
 * wallet multipliers that SetParameters, OpenMultipliers and Save use. SetDefault or SetParameters
 * then chooses the mode and fills either SimpleExpressionTableViewModel or Conditions, and Save
 * packs whichever mode is active back into parameters. Points multipliers are edited in a separate
 * form and are included in Save only while IsPointsMultipliers is set.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.View
{
  internal class TournamentsLbpTableViewModel : ContestParametersViewModel, IGamesFilterViewModelContainer, IPlayersFilterViewModelContainer
  {
    private readonly FormulaMenuCreator formulaMenuCreator;
    private bool isPointsMultipliers;
    private bool simpleExpression;
    private IReadOnlyDictionary<string, BLConditionObject> conditionObjects;
    private ObservableCollection<IMenuItem> formulaParameterMenuItems;
    private LbpTableViewModel simpleExpressionTableViewModel;
    private ObservableCollection<ExtendedCondition> conditions;
    private string conditionErrors;
    private IReadOnlyDictionary<BizLogic.BLBaseGUID, string> wallets;
    private WalletMultipliersDictionary walletMultipliers;
    private BizLogic.BLBaseGUID defaultWalletId;
    /// <summary>
    /// The single-entry default list is used both to seed WalletMultipliersDictionary and to set up
    /// the multipliers form.
    /// </summary>
    private readonly IReadOnlyList<ThresholdMultiplier> defaultMultipliers = new[]
    {
      new ThresholdMultiplier(0.01M, 1.0M)
    };

    public TournamentsLbpTableViewModel(GamesFilterViewModel gamesFilterViewModel, AccessRuleSingleSelectionViewModel playersFilterViewModel, ConditionsData conditionsData, String defaultCurrency)
    {
      ConditionsData = conditionsData;
      formulaMenuCreator = new FormulaMenuCreator(ParameterConsts.TOURNAMENT, defaultCurrency);
      GamesFilterViewModel = gamesFilterViewModel;
      AccessRulesViewModel = playersFilterViewModel;
      Conditions = new ObservableCollection<ExtendedCondition>();
      // Any add or remove in the conditions list revalidates it, so the empty-list error appears
      // or clears right away.
      Conditions.CollectionChanged += (sender, args) =>
      {
        Validate(nameof(Conditions));
      };

      OpenMultipliersCommand = new DelegateCommand(OpenMultipliers);
    }

    public ICommand OpenMultipliersCommand { get; }

    public ConditionsData ConditionsData { get; }

    public GamesFilterViewModel GamesFilterViewModel { get; }

    public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }

    public bool SimpleExpression
    {
      get => simpleExpression;
      set => SetPropertyValue(ref simpleExpression, value);
    }

    public IReadOnlyDictionary<string, BLConditionObject> ConditionObjects
    {
      get => conditionObjects;
      set => SetPropertyValue(ref conditionObjects, value);
    }

    public ObservableCollection<IMenuItem> FormulaParameterMenuItems
    {
      get => formulaParameterMenuItems;
      set => SetPropertyValue(ref formulaParameterMenuItems, value);
    }

    public LbpTableViewModel SimpleExpressionTableViewModel
    {
      get => simpleExpressionTableViewModel;
      set => SetPropertyValue(ref simpleExpressionTableViewModel, value);
    }

    public ObservableCollection<ExtendedCondition> Conditions
    {
      get => conditions;
      set => SetPropertyValue(ref conditions, value);
    }

    public string ConditionErrors
    {
      get => conditionErrors;
      set
      {
        // Validation runs only when SetPropertyValue reports a change, so setting the same errors
        // again triggers nothing.
        if (SetPropertyValue(ref conditionErrors, value))
          OnConditionErrorsChanged();
      }
    }

    private void OnConditionErrorsChanged()
    {
      Validate(nameof(Conditions));
    }

    public bool IsPointsMultipliers
    {
      get => isPointsMultipliers;
      set => SetPropertyValue(ref isPointsMultipliers, value);
    }

    public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_TLT_START;

    public override void Init(ContestSettingBean bean)
    {
      base.Init(bean);

      defaultWalletId = bean.DefaultWalletId;
      wallets = bean.CashTokenWalletCurrencyCodes;
      // Multipliers are keyed by the wallet ids from the bean, starting from the default list.
      walletMultipliers = new WalletMultipliersDictionary(defaultMultipliers, bean.CashTokenWalletIds);
    }

    public override void SetData(ContestEditorConfig contestEditorConfig)
    {
      // Condition menus and objects come from the tournament LBP table section of the editor
      // config.
      SessionBasedConfig config = contestEditorConfig.TournamentLbpTableConfig;

      FormulaParameterMenuItems = formulaMenuCreator.Create(config.FormulaParameters);
      ConditionObjects = config.ConditionObjects;
    }

    public override void SetDefault(ContestSettingBean bean)
    {
      SimpleExpression = true;
      SimpleExpressionTableViewModel = new LbpTableViewModel(new TltPointsTable());
    }

    public override void SetParameters(ContestSettingParameters contestSettingParameters)
    {
      TournamentLbpTableContestSettingParameters parameters = (TournamentLbpTableContestSettingParameters)contestSettingParameters;

      IList<TltPointsTable> tables = parameters.Tables;
      // First throws on an empty list, so the parameters must hold at least one table.
      TltPointsTable singleTable = tables.First();
      // Simple mode needs exactly one table with no condition text; a single table with a
      // condition still opens in condition mode.
      SimpleExpression = tables.Count == 1 && String.IsNullOrEmpty(singleTable.Condition);

      if (SimpleExpression)
      {
        SimpleExpressionTableViewModel = new LbpTableViewModel(singleTable);
      }
      else
      {
        // A new collection makes the conditions control reload its rows, so the handler from
        // the constructor is attached to it again.
        Conditions = new ObservableCollection<ExtendedCondition>(tables.Select(CreateCondition));
        Conditions.CollectionChanged += (sender, args) => Validate(nameof(Conditions));
      }

      this.IsPointsMultipliers = parameters.PointsMultipliers.Any();
      // The stored multipliers are loaded even when the list is empty and IsPointsMultipliers ends
      // up false.
      walletMultipliers.SetPointsMultipliers(parameters.PointsMultipliers);
    }

    private static ExtendedCondition CreateCondition(TltPointsTable table)
    {
      return new ExtendedCondition(table.Condition, new LbpTableData(table));
    }

    public override void SetReadOnly()
    {
      base.SetReadOnly();
      // Relies on SimpleExpressionTableViewModel having been assigned by SetDefault or by
      // SetParameters in simple mode.
      SimpleExpressionTableViewModel.IsReadOnly = true;
    }

    private void OpenMultipliers()
    {
      // The form's Save callback replaces the whole wallet dictionary; nothing changes until that
      // callback runs.
      TablesStakeMultipliersBean bean = new TablesStakeMultipliersBean
      {
        Caption = "Tournament buy-in multipliers",
        Description = "Earned LBP will be multiplied according tournament buy-in",
        DescriptionTooltip = "Tournament buy-in includes buy-in itself, fee and knockout fee",
        CurrencyCaption = "Tournament currency",
        ThresholdColumnCaption = "Tournament buy-in",
        MultiplierColumnCaption = "Earned LBP multiplier",
        WalletMultipliersDictionary = walletMultipliers.Dictionary,
        EnableFractionalMultiplier = true,
        Wallets = wallets,
        DefaultWalletId = defaultWalletId,
        Save = SaveMultipliersByHighStakes
      };

      PointsMultipliersViewModel viewModel = new PointsMultipliersViewModel();
      viewModel.Init(bean);

      TablesStakeMultipliersForm form = new TablesStakeMultipliersForm(viewModel, defaultMultipliers);
      // In read-only mode the form still opens so multipliers can be viewed, but its controls are
      // locked.
      if (IsReadOnly)
        UIComponents.BaseUIC.DevExpressControlHelper.SetReadonly(form);
      // Show opens the form without blocking, so this method returns before any save.
      form.Show();
    }

    private void SaveMultipliersByHighStakes(IDictionary<BizLogic.BLBaseGUID, PointsMultipliers> multipliersByHighStakes)
    {
      walletMultipliers.Dictionary = multipliersByHighStakes;
    }

    public override ContestSettingParameters Save()
    {
      List<TltPointsTable> tables;
      if (!SimpleExpression)
      {
        // Each condition contributes its own table in list order; an empty list yields no tables,
        // which validation reports as an error.
        tables = Conditions.Select(GetPointsTable).ToList();
      }
      else
      {
        tables = new List<TltPointsTable>();
        tables.Add(SimpleExpressionTableViewModel.Save());
      }

      TournamentLbpTableContestSettingParameters parameters = new TournamentLbpTableContestSettingParameters(tables);

      // With multipliers switched off, the parameters are returned without any, even if
      // multipliers were edited earlier.
      if (IsPointsMultipliers)
        parameters.SetPointsMultipliers(walletMultipliers.Dictionary.Values.ToList());

      return parameters;
    }

    private static TltPointsTable GetPointsTable(ExtendedCondition condition)
    {
      // The cast expects every condition's data to be an LbpTableData, as CreateCondition and the
      // nodes factory create.
      TltPointsTable table = ((LbpTableData)condition.Data).Table;
      // Writes the condition text onto the table held by the row's data, so that table object is
      // changed, not copied.
      table.Condition = condition.Condition;
      return table;
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
      // In simple mode the conditions list is ignored entirely, so stale conditions cannot block
      // saving.
      if (!SimpleExpression && propertyName == nameof(Conditions))
      {
        if (Conditions.Count == 0)
        {
          // Both errors can be returned together when the list is empty and condition errors are
          // also set.
          yield return new ValidationError("Please add condition");
        }

        if (!String.IsNullOrEmpty(ConditionErrors))
        {
          yield return new ValidationError(ConditionErrors);
        }
      }
    }
  }
}
