/*
 * Rich-text editor for contest formulas, driven by the parameter menu tree bound to
 * ParameterMenuItems. Assigning that property flattens every item's parameter names into a syntax
 * highlighter. The highlighter replaces the control's highlighting service. Each time the context
 * menu opens it is rebuilt from the same tree, with buttons that paste a parameter name through
 * InsertTextCommand. Edits sit between BeginUpdate and EndUpdate, so each command is applied to
 * the document as one batch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.General;
using DevExpress.XtraRichEdit.Services;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    /// <summary>
    /// Логика взаимодействия для FormulaEditor.xaml
    /// </summary>
    internal partial class FormulaEditor : RichEditControl
    {
        public static readonly DependencyProperty ParameterMenuItemsProperty =
            DependencyProperty.Register("ParameterMenuItems",
                typeof(ObservableCollection<IMenuItem>), typeof(FormulaEditor),
                new PropertyMetadata(null, OnParametersChanged));

        /// <summary>
        /// Runs only when the property gets a new collection. Adding or removing items in the
        /// current ObservableCollection does not call it, so highlighting keeps the old names until
        /// the property is reassigned.
        /// </summary>
        private static void OnParametersChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            ((FormulaEditor)obj).OnParametersChanged();
        }

        public FormulaEditor()
        {
            InitializeComponent();

            InsertTextCommand = new DelegateCommand<string>(InsertText);
            InsertTextWithBracketsCommand = new DelegateCommand<string>(InsertTextWithBrackets);

            PopupMenuShowing += OnPopupMenuShowing;
        }

        public ObservableCollection<IMenuItem> ParameterMenuItems
        {
            get => (ObservableCollection<IMenuItem>)GetValue(ParameterMenuItemsProperty);
            set => SetValue(ParameterMenuItemsProperty, value);
        }

        public ICommand<string> InsertTextCommand { get; }

        public ICommand<string> InsertTextWithBracketsCommand { get; }

        /// <summary>
        /// With a collapsed selection, Replace is a plain insert at the caret. Afterwards the caret
        /// moves to the selection's end.
        /// </summary>
        private void InsertText(string text)
        {
            DocumentRange range = Document.Selection;
            Document.BeginUpdate();
            Document.Replace(range, text);

            Document.CaretPosition = Document.Selection.End;

            Document.EndUpdate();
        }

        /// <summary>
        /// The range is read once, before any insert. Empty or null text skips the name insert, so
        /// only the bracket pair goes around the selection. The caret is then set one position
        /// before range.End as it stands after the inserts.
        /// </summary>
        private void InsertTextWithBrackets(string text)
        {
            DocumentRange range = Document.Selection;
            Document.BeginUpdate();
            if (!string.IsNullOrEmpty(text))
            {
                Document.InsertText(range.Start, text);
            }

            Document.InsertText(range.Start, "(");
            Document.InsertText(range.End, ")");

            Document.CaretPosition = Document.CreatePosition(range.End.ToInt() - 1);
            Document.EndUpdate();
        }

        private void OnParametersChanged()
        {
            // A null collection leaves the current highlighter in place rather than clearing it.
            if (ParameterMenuItems == null)
            {
                return;
            }
            Document document = Document;
            IReadOnlyList<string> parameters =
                ParameterMenuItems.SelectMany(param => param.GetParameters()).ToList();
            var syntaxHighlighter = new FormulaSyntaxHighlighter(document, parameters);
            ReplaceService<ISyntaxHighlightService>(syntaxHighlighter);
        }

        protected override void OnActiveViewChanged(object sender, EventArgs e)
        {
            base.OnActiveViewChanged(sender, e);
   
            Views?.SimpleView.With(v => v.Padding = new DevExpress.Portable.PortablePadding(20, 4, 4, 4));
        }

        /// <summary>
        /// Recursive mapping: a SubMenu becomes a BarSubItem whose children pass through this
        /// method, and a MenuButton becomes a button whose CommandParameter is its Parameter. The
        /// children come from a lazy Select, so an unsupported node inside a submenu throws only
        /// when that submenu's items are enumerated.
        /// </summary>
        private BarItem GetBarItem(IMenuItem item)
        {

            if (item is ExtendedConditionsControl.SubMenu subItem)
            {
                //разбираем пункты  >> параметры формул
                return new BarSubItem
                {
                    Content = subItem.Header,
                    ItemLinksSource = subItem.Items.Select(GetBarItem)
                };
            }

            if (item is MenuButton menuButton)
            {
                //только кнопка (в меню)
                string param = menuButton.Parameter;
                return new BarButtonItem
                {
                    Content = param,
                    ToolTip = menuButton.Tooltip,
                    Command = InsertTextCommand,
                    CommandParameter = param
                };
            }
            throw new TorsatraException("Unknown parameter item");
        }

        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Drops the control's default entries so that only the parameter tree is shown.
            // ParameterMenuItems must be non-null by now, or the loop below throws.
            e.Menu.ItemLinks.Clear();

            foreach (IMenuItem item in ParameterMenuItems)
            {
                e.Menu.ItemLinks.Add(GetBarItem(item));
            }
        }
    }
}
