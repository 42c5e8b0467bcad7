/*
 * Hosts the Windows Forms limits control in WPF and exposes its bean, limit type and limits as
 * dependency properties. The control is initialized once both Bean and LimitType are set, in
 * whichever order they arrive. Limits flows both ways: outside changes are pushed into the
 * control, and limits saved in the control are written back to the property. On window close, the
 * hosted control and its host are disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
  internal partial class BonusDepositLimitsView
  {
    public static readonly DependencyProperty BeanProperty = DependencyProperty.Register(
      nameof(Bean),
      typeof(CurrenciesBean),
      typeof(BonusDepositLimitsView),
      new PropertyMetadata(null, (obj, args) =>
      {
        var control = (BonusDepositLimitsView)obj;
        control.Init();
      }));

    public static readonly DependencyProperty LimitTypeProperty = DependencyProperty.Register(
      nameof(LimitType),
      typeof(BonusDepositLimitType?),
      typeof(BonusDepositLimitsView),
      new PropertyMetadata(null, (obj, args) =>
      {
        var control = (BonusDepositLimitsView)obj;
        control.Init();
      }));

    /// <summary>
    /// Binds two-way by default, so limits saved in the control reach the bound source without
    /// setting Mode=TwoWay.
    /// </summary>
    public static readonly DependencyProperty LimitsProperty = DependencyProperty.Register(
      nameof(Limits),
      typeof(ICollection<CurrencyMoney>),
      typeof(BonusDepositLimitsView),
      new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
        (obj, args) =>
        {
          var control = (BonusDepositLimitsView)obj;
          control.OnLimitsChanged();
        }));

    /// <summary>
    /// True only while OnControlLimitsChanged writes Limits. This stops the resulting change
    /// callback from calling SetLimits on the control the change came from.
    /// </summary>
    private bool isLimitChangingFromControl;

    public BonusDepositLimitsView()
    {
      InitializeComponent();

      Loaded += OnLoaded;
    }

    public CurrenciesBean Bean
    {
      get => (CurrenciesBean)GetValue(BeanProperty);
      set => SetValue(BeanProperty, value);
    }

    public BonusDepositLimitType? LimitType
    {
      get => (BonusDepositLimitType?)GetValue(LimitTypeProperty);
      set => SetValue(LimitTypeProperty, value);
    }

    public IReadOnlyList<CurrencyMoney> Limits
    {
      get => (IReadOnlyList<CurrencyMoney>)GetValue(LimitsProperty);
      set => SetValue(LimitsProperty, value);
    }

    private void OnLimitsChanged()
    {
      if (!isLimitChangingFromControl)
      {
        BonusDepositLimitsControl.SetLimits(Limits);
      }
    }

    private void Init()
    {
      if (LimitType == null || Bean == null)
      {
        return;
      }

      BonusDepositLimitsControl.Init(Bean, LimitType.Value);

      // Assignment replaces any callback already on the bean, so this view becomes the handler of
      // that field.
      Bean.OnLimitsChanged = OnControlLimitsChanged;
    }

    private void OnControlLimitsChanged(IReadOnlyList<CurrencyMoney> limits)
    {
      isLimitChangingFromControl = true;
      // Reads the control's own values instead of the callback argument. The control's SetLimits
      // handler has already run for this save, so both hold the same data.
      Limits = BonusDepositLimitsControl.Limits;
      isLimitChangingFromControl = false;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
      // The window is null when the view is not inside a Window, and then nothing is disposed on
      // close.
      Window window = Window.GetWindow(this);

      if (window != null)
      {
        window.Closed += window_Closed;
      }
    }

    private void window_Closed(object sender, EventArgs e)
    {
      // The child is disposed before the host. Both references are then cleared, so a repeated
      // call skips the work.
      if (WindowsFormsHost != null)
      {
        if (WindowsFormsHost.Child != null)
        {
          WindowsFormsHost.Child.Dispose();
          WindowsFormsHost.Child = null;
        }

        WindowsFormsHost.Dispose();
        WindowsFormsHost = null;
      }
    }
  }
}
