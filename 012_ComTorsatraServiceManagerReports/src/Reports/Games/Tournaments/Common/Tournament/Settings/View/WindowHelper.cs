/*
 * Locks a window for viewing by walking its logical tree. It applies IsReadOnly true to matches of
 * TextEdit, CheckEdit, ButtonEdit, OptionView and ListBoxEdit, disables RadioButtons, and disables
 * SimpleButtons unless they are tagged NotReadOnly. Every pass uses FindChildren, a recursive
 * depth-first search that looks through LoadingDecoratorView and OptionView wrappers to their
 * inner content. Properties are set by name through DependencyPropertyDescriptor, so a type
 * without the named property is skipped.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    public static class WindowHelper
    {
        public static void SetReadOnly(DependencyObject window)
        {
            SetReadOnly<TextEdit>(window);
            SetReadOnly<CheckEdit>(window);
            SetReadOnly<ButtonEdit>(window);
            SetReadOnly<OptionView>(window);
            SetReadOnly<ListBoxEdit>(window);
            SetDisable<RadioButton>(window);
            SetSimpleButtonSealed(window);
        }

        private static void SetReadOnly<T>(DependencyObject window) where T : DependencyObject
        {
            SetProperty<T>(window, "IsReadOnly", true);
        }

        private static void SetDisable<T>(DependencyObject window) where T : DependencyObject
        {
            SetProperty<T>(window, "IsEnabled", false);
        }

        private static void SetSimpleButtonSealed(DependencyObject window)
        {
            var children = FindChildren<SimpleButton>(window).ToList();
            foreach (var child in children)
            {
                // A Tag of exactly the string NotReadOnly keeps a button usable; any other tag, or
                // none, disables it.
                if ((string)child.Tag != "NotReadOnly")
                {
                    child.IsEnabled = false;
                }
            }
        }

        private static void SetProperty<T>(DependencyObject window, string propertyName, object value)
            where T : DependencyObject
        {
            var children = FindChildren<T>(window).ToList();

            var type = typeof(T);
            foreach (var child in children)
            {
                // Looked up on T itself; a null result means T has no such dependency property,
                // and the child is left alone.
                var descriptor = DependencyPropertyDescriptor.FromName(propertyName, type, type);
                descriptor?.SetValue(child, value);
            }
        }

        private static IEnumerable<T> FindChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // A null node, which an empty wrapper can produce, ends that branch.
            if (depObj == null)
            {
                yield break;
            }
            foreach (var obj in LogicalTreeHelper.GetChildren(depObj))
            {
                if (obj is DependencyObject child)
                {
                    // Wrappers are replaced by their inner view or content, so the type test and
                    // the recursion apply to that inner object rather than to the wrapper.
                    if (child is LoadingDecoratorView loadingView)
                    {
                        child = (DependencyObject)loadingView.View;
                    }
                    if (child is OptionView optionView)
                    {
                        child = (DependencyObject)optionView.OptionContent;
                    }
                    if (child is T typeChild)
                    {
                        yield return typeChild;
                    }
                    foreach (var childOfChild in FindChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
    }
}
