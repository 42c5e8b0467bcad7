namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Behaviors
    {
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Grid;

    /// <summary>
    /// The grid view validation row behavior.
    /// </summary>
    public class GridViewValidationRowBehavior : Behavior<GridViewBase>
        {
        /// <summary>
        /// The on attached.
        /// </summary>
        protected override void OnAttached()
            {
            // Both handlers work together: ValidateRow decides validity, and InvalidRowException
            // suppresses the grid's own reaction.
            AssociatedObject.InvalidRowException += OnGridViewInvalidRowException;
            AssociatedObject.ValidateRow += OnGridViewValidateRow;
            }

        /// <summary>
        /// The on detaching.
        /// </summary>
        protected override void OnDetaching()
            {
            AssociatedObject.InvalidRowException -= OnGridViewInvalidRowException;
            AssociatedObject.ValidateRow -= OnGridViewValidateRow;
            }

        /// <summary>
        /// The on grid view invalid row exception.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnGridViewInvalidRowException( object sender, InvalidRowExceptionEventArgs e )
            
            {
            // NoAction turns off the grid's default handling of an invalid row, such as a message
            // box.
            e.ExceptionMode = ExceptionMode.NoAction;
            }
        private void OnGridViewValidateRow( object sender, GridRowValidationEventArgs args )
            {
            // Every row must be a BaseValidateViewModel, or the cast throws. Validity comes only
            // from Validate(), and ErrorContent is a fixed text.
            var viewModel = ( BaseValidateViewModel ) args.Row;
            args.IsValid = viewModel.Validate();
            args.Handled = true;
            args.ErrorContent = "Error";
            }
        }
    }
