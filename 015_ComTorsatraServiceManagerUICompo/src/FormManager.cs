/*
 * Singleton that links the main window's explorer tabs to the ITabbedForm controllers that own
 * them. SetMainWindow must run first. It subscribes to the window's selection and close events,
 * and OpenNewExplorerControl does nothing until it has run. The shared dictionary maps each
 * controller to its current view. Window events look up the controller by view and forward
 * selection or closing to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer;
using System.Windows;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    public class FormManager
    {
        #region Singleton Implementation

        private static FormManager instance;
        private static readonly object mutex = new object();

        private FormManager()
        {

        }

        public static FormManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new FormManager();
                    }
                }

                return instance;
            }
        }
        #endregion

        private IMainWindow mainWindow;
        /// <summary>
        /// A controller registered through AddController has a null view until
        /// OpenNewExplorerControl sets one.
        /// </summary>
        private readonly IDictionary<ITabbedForm, ExplorerView> controllerList = new Dictionary<ITabbedForm, ExplorerView>();

        public void SetMainWindow(Window window)
        {
            // Throws InvalidCastException if the window does not implement IMainWindow.
            mainWindow = (IMainWindow)window;
            mainWindow.SelectedExplorerControlChanged += SelectedExplorerControlChanged;
            mainWindow.OnCloseExplorerControl += OnCloseExplorerControl;
        }

        public void OpenNewExplorerControl(ITabbedForm controller, ExplorerView view)
        {
            if (mainWindow != null)
            {
                // The indexer replaces any earlier view for the same controller.
                controllerList[controller] = view;

                // The view's DataContext must be an ExplorerViewModel, or this cast throws; its
                // ExplorerName becomes the tab title.
                ExplorerViewModel viewModel = (ExplorerViewModel)view.DataContext;
                mainWindow.AddDocument(viewModel.ExplorerName, view);
            }
        }

        private ITabbedForm GetController(ExplorerView view)
        {
            // Single throws unless exactly one controller maps to this view, so a view must be
            // registered before its window events fire.
            return controllerList.Single(pair => pair.Value == view).Key;
        }

        private void OnCloseExplorerControl(ExplorerView view)
        {
            // Lookup or CloseForm errors are reported instead of propagating; if CloseForm throws,
            // the controller stays in the dictionary.
            try
            {
                ITabbedForm controller = GetController(view);
                controller.CloseForm();

                controllerList.Remove(controller);
            }
            catch (Exception ex)
            {
                Helpers.MessageHelper.ProcessGUIError(ex);
            }
        }

        private void SelectedExplorerControlChanged(ExplorerView view)
        {
            // Not wrapped like the close handler, so an unknown view throws back to the window's
            // event raiser.
            GetController(view).SelectForm(view);
       }

        public void AddController(ITabbedForm controller)
        {
            // Leaves an existing registration and its view untouched.
            if (!controllerList.ContainsKey(controller))
            {
                controllerList.Add(controller, null);
            }
        }

        public void SetTabPageText(ExplorerView explorer, string text, string tooltip)
        {
            mainWindow.SetTabPageText(explorer, text, tooltip);
        }
    }
}
