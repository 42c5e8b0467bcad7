namespace Com.Torsatra.ServiceManager.UIComponents.WPF.EventArgsConverters
    {
    using DevExpress.Mvvm.UI;
    using DevExpress.Xpf.Grid;

    /// <summary>
    /// The grid row validation event args converter.
    /// </summary>
    public class GridRowValidationEventArgsConverter : EventArgsConverterBase<GridRowValidationEventArgs>
        {
        /// <summary>
        /// The convert.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.Object"/>.
        /// </returns>
        protected override object Convert( object sender, GridRowValidationEventArgs args )
            {
            // Only the validated row is passed on, so the receiver cannot set IsValid or
            // ErrorContent on the event args.
            return args.Row;
            }
        }
    }
