/*
 * Lets a condition pick one game from games grouped by remote system, shown as "Name (System)"
 * text. In rules the game is stored as the system and the name joined by an invisible separator.
 * The constructor builds Game objects per system and CreateColumnEditor puts them in a grouped
 * list inside a popup. Popup focuses the game parsed from the current text, and CloseUp writes the
 * focused game back as text. Check and GetRuleColumnValue parse that same "Name (System)" form,
 * and GetControlColumnValue rebuilds it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomPopupContainerEdit;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
	internal class RemoteGamesConditionTypeConverter : BaseConditionTypeConverter
	{
		private const char separator = '\x2063'; // invisible separator

		private readonly string noFoundText;
		private readonly IReadOnlyDictionary<string, IReadOnlyList<Game>> categories;

		/// <summary>
		/// Equality on both Name and RemoteSystem lets a Game parsed from text match one built from
		/// the category lists, as Check needs.
		/// </summary>
		private class Game
		{
			public Game(string value)
			{
				// Splits at the last " (" and the last ")", so names that themselves contain
				// parentheses still parse. For example, "Big Win (Hub)" gives Name "Big Win" and
				// RemoteSystem "Hub". Text without " (" makes Substring throw.
				int open = value.LastIndexOf(" (", System.StringComparison.Ordinal);
				int close = value.LastIndexOf(')');
				Name = value.Substring(0, open);
				RemoteSystem = value.Substring(open + 2, close - open - 2);
			}

			public Game(string name, string remoteSystem)
			{
				Name = name;
				RemoteSystem = remoteSystem;
			}

			public string Name { get; private set; }

			public string RemoteSystem { get; private set; }

			public override string ToString()
			{
				return Name;
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}

				if (ReferenceEquals(this, obj))
				{
					return true;
				}

				Game game = (Game)obj;
				return game.Name.Equals(Name) && game.RemoteSystem.Equals(RemoteSystem);
			}

			public override int GetHashCode()
			{
				return Name.GetHashCode() ^ RemoteSystem.GetHashCode();
			}
		}

		public RemoteGamesConditionTypeConverter(IDictionary<string, ICollection<string>> categories, string noFoundText = null)
		{
			// Each dictionary key is used as the remote system of every game name listed under it.
			this.categories = categories.ToDictionary(
				category => category.Key,
				category => (IReadOnlyList<Game>)category.Value.Select(game => new Game(game, category.Key)).ToList());
			this.noFoundText = noFoundText;
		}

		public override RepositoryItem CreateColumnEditor()
		{
			GroupedListBoxControl list = new GroupedListBoxControl { ItemsNotFoundText = noFoundText, Sorted = SortOrder.Ascending };
			list.AddNodes(categories);

			RepositoryItemCustomPopupContainerEdit editor = new RepositoryItemCustomPopupContainerEdit();
			editor.SetPopupControl(list);
			editor.ResetTextEditStyleToStandardInFilterControl = false;
			editor.Popup += edit_Popup;
			editor.CloseUp += edit_CloseUp;
			editor.NullText = null;
			return editor;

		}

		private static GroupedListBoxControl GetListBoxControl(object sender)
		{
			return ((RepositoryItemCustomPopupContainerEdit)((DevExpress.XtraEditors.PopupContainerEdit)sender).Properties).GetPopupControl<GroupedListBoxControl>();
		}

		private void edit_Popup(object sender, System.EventArgs e)
		{
			DevExpress.XtraEditors.PopupContainerEdit edit = (DevExpress.XtraEditors.PopupContainerEdit)sender;
			GroupedListBoxControl list = GetListBoxControl(sender);
			if (list == null)
			{
				return;
			}
			list.SetPopupContainerEdit(edit);

			// A null or non-string edit value clears the list's focus.
			string game = edit.EditValue as string;
			list.SetFocusedValue(game == null ? null : new Game(game));
		}

		private void edit_CloseUp(object sender, CloseUpEventArgs e)
		{
			// Only a normal close or the close-up key commits; other close modes leave e.Value as
			// it was.
			if (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Normal && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.CloseUpKey)
			{
				return;
			}
			DevExpress.XtraEditors.PopupContainerEdit edit = (DevExpress.XtraEditors.PopupContainerEdit)sender;
			GroupedListBoxControl list = GetListBoxControl(sender);
			if (list == null)
			{
				return;
			}
			Game game = (Game)list.GetFocusedValue();
			if (game != null)
			{
				// Writes the same "Name (System)" form that Game(string) parses, so the value
				// round-trips.
				string value = string.Format("{0} ({1})", game.Name, game.RemoteSystem);
				e.Value = value;
				edit.ToolTip = value;
			}
			else
			{
				e.Value = null;
				edit.ToolTip = null;
			}
		}

		public override bool Check(string value)
		{
			return categories.Values.Any(category => category.Contains(new Game(value)));
		}

		public override string GetRuleColumnValue(string value)
		{
			Game game = new Game(value);
			// For "Big Win (Hub)" this yields separator, "Hub", separator, "Big Win".
			return $"{separator}{game.RemoteSystem}{separator}{game.Name}";
		}

		public override object GetControlColumnValue(string value, List<string> errors)
		{
			// The leading separator makes element 0 empty, so element 1 is the system and element
			// 2 is the name.
			string[] items = value.Split(separator);
			return string.Format("{0} ({1})", items[2], items[1]);
		}
	}
}
