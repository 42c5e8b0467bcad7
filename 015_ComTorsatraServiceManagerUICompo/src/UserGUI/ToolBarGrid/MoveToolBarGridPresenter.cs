/*
 * Adds moving the focused row up or down to the toolbar grid presenter. Each move reorders Rows,
 * saves, rebuilds the grid with AddRows and then focuses the same row object again. FocusRow also
 * enables or disables the view's move buttons from Rows.CanMoveUp and CanMoveDown, and subclasses
 * may override those checks.
 */
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid
{
    public abstract class MoveToolBarGridPresenter<T, V> : ToolBarGridPresenter<T, V> where V : class, IMoveToolBarGrid
    {
        protected MoveToolBarGridPresenter(V view)
            : base(view)
        { }

        public virtual void MoveUp()
        {
            // The row is captured before the rebuild and reassigned after it, so the focus follows
            // the moved item and not its old grid position.
            T focusedRow = FocusedRow;
            Rows.MoveUp(FocusedRow);
            Save();
            AddRows();
            FocusedRow = focusedRow;
        }

        public virtual void MoveDown()
        {
            T focusedRow = FocusedRow;
            Rows.MoveDown(FocusedRow);
            Save();
            AddRows();
            FocusedRow = focusedRow;
        }

        public override void FocusRow()
        {
            base.FocusRow();
            T row = FocusedRow;
            view.SetMoveDownEnabled(EnableMoveDown(row));
            view.SetMoveUpEnabled(EnableMoveUp(row));
        }

        protected virtual bool EnableMoveDown(T row)
        {
            return Rows.CanMoveDown(row);
        }

        protected virtual bool EnableMoveUp(T row)
        {
            return Rows.CanMoveUp(row);
        }
    }
}
