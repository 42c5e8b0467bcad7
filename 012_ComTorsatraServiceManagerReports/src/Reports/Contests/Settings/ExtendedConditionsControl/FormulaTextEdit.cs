/*
 * A text editor for formulas whose context menu inserts parameter names into the text. Its static
 * constructor registers the editor with its settings type, and CreateContextMenu turns the menu
 * item tree into bar items: sub menus become nested submenus and buttons run a command that
 * replaces the current selection with the parameter.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class FormulaTextEdit : TextEdit
    {
        private readonly ICommand insertTextCommand;

        static FormulaTextEdit()
        {
            FormulaTextEditSettings.RegisterFormulaTextEdit();
        }

        public FormulaTextEdit()
        {
            insertTextCommand = new DelegateCommand<string>(InsertText);
        }

        public void CreateContextMenu(IReadOnlyList<IMenuItem> parameterMenuItems)
        {
            var contextMenu = new PopupMenu();
            foreach (IMenuItem item in parameterMenuItems)
            {
                contextMenu.ItemLinks.Add(GetBarItem(item));
            }

            SetValue(BarManager.DXContextMenuProperty, contextMenu);
        }

        private void InsertText(string text)
        {
            // Example: Text 'a+b' with SelectionStart 2 and SelectionLength 1, inserting 'p1',
            // gives 'a+p1'.
            Text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, text);
        }

        private BarItem GetBarItem(IMenuItem item)
        {
            if (item is SubMenu subMenuItem)
            {
                return new BarSubItem
                {
                    Content = subMenuItem.Header,
                    ItemLinksSource = subMenuItem.Items.Select(GetBarItem)
                };
            }

            if (item is MenuButton buttonItem)
            {
                var content = buttonItem.Parameter;
                return new BarButtonItem
                {
                    Content = content,
                    ToolTip = buttonItem.Tooltip,
                    Command = insertTextCommand,
                    CommandParameter = content
                };
            }

            // Only SubMenu and MenuButton are handled; any other IMenuItem stops menu creation
            // with this exception.
            throw new TorsatraException("Unknown parameter item");
        }
    }
}
