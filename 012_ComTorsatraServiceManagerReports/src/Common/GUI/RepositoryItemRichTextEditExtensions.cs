/*
 * Makes a rich text repository item use UTF-8 as its text encoding.
 */
using System.Text;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
	public static class RepositoryItemRichTextEditExtensions
	{
		public static void SetUtf8Encoding(this RepositoryItemRichTextEdit edit)
		{
			edit.Encoding = Encoding.UTF8;
		}
	}
}
