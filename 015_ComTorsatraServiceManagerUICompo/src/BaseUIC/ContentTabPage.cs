/*
 * DevExpress tab page that hosts one control filling the page, exposes it as Content and bolds its
 * header when told the content has data; the two-parameter variant also carries an identifier of
 * type T.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class ContentTabPage<T> : XtraTabPage where T : Control
	{
		private IContainer components = null;

		public T Content { get; private set; }

		public ContentTabPage()
		{
			InitializeComponent();
		}

		public ContentTabPage(T content) : this()
		{
			SetContent(content);
		}

		public void SetContent(T content)
		{
			// A second call adds another control to the page, while Content refers only to the
			// latest one.
			Content = content;
			content.Dock = DockStyle.Fill;
			Controls.Add(content);
		}

		public void OnContentChanged(bool hasData)
		{
			Appearance.Header.FontStyleDelta = hasData ? FontStyle.Bold : FontStyle.Regular;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			ResumeLayout(false);
		}
	}

	public class ContentTabPage<T, V> : ContentTabPage<V> where V : Control
	{
		/// <summary>
		/// Leaves Content null until SetContent is called.
		/// </summary>
		public ContentTabPage(T id)
		{
			Id = id;
		}

		public ContentTabPage(T id, V content)  : base(content)
		{
			Id = id;
		}

		public T Id { get; private set; }
	}
}
