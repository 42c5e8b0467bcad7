using System.Windows.Input;

using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.EventArgsConverters.TreeList
    {
    /// <summary>
    /// Если бы можно было использовать NodeDoubleClickEventArgsConverterBase из Мвм, но из-за бага в DevExpress этот класс не возвращает моделей, когда кликаем по картинкам в ноде, приходится делать вручную
    /// </summary>
    public class TreeListNodeImageClickEventArgsConverter : EventArgsConverterBase<MouseButtonEventArgs>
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
        protected override object Convert( object sender, MouseButtonEventArgs args )
            {
            // Single clicks give null; only the second or later click of a sequence can return a
            // row.
            if ( args.ClickCount < 2 ) { return null; }

            var treeList = ( TreeListControl ) sender;
            System.Windows.Point point = args.GetPosition( treeList );
            TreeListViewHitInfo info = treeList.View.CalcHitInfo( point );
            // Clicks outside a row cell or node image give null.
            if ( !info.InRowCell && !info.InNodeImage ) { return null; }
            // Returns the data object bound to the hit row, not the node.
            return treeList.GetRow( info.RowHandle );
            }
        }
    }
