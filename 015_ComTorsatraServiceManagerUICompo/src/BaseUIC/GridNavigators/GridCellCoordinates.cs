/*
 * Immutable pair identifying a grid cell by column field name and row handle; RowHandle's -1
 * initializer is always overwritten by the constructor.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    #region GridCellCoordinates

    public class GridCellCoordinates
    {
        public int RowHandle { get; } = -1;

        public GridCellCoordinates(string fieldName, int rowHandle)
        {
            FieldName = fieldName;
            this.RowHandle = rowHandle;
        }

        public string FieldName { get; }
    }

    #endregion


}
