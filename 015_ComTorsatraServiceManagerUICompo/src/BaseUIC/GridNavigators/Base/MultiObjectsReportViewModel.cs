/*
 * Gives a report view model link, explorer and default-action commands by forwarding to a shared
 * BaseReportData, along with the selection a subclass supplies through SelectedObjects. Subclasses
 * raise AfterSelectedObject and ChangeSelection through the two On methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using NodaTime;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base
{
    public abstract class MultiObjectsReportViewModel : ReportViewModel, IMultiObjectsReportViewModel
    {
        /// <summary>
        /// Supplied by subclasses; every navigation command here acts on this list, not on the
        /// clicked row.
        /// </summary>
        public abstract IReadOnlyList<BLBase> SelectedObjects { get; }
        public abstract IReadOnlyList<BLBase> GetObjects();

        public event EventHandler<ChangeObjectEventArgs> AfterSelectedObject;
        public event EventHandler<ChangeSelectionArgs> ChangeSelection;

        protected MultiObjectsReportViewModel(BaseReportData reportData)
        {
            this.ReportData = reportData;
        }

        public void OnAfterSelectedObject()
        {
            AfterSelectedObject?.Invoke(this, new ChangeObjectEventArgs(SelectedObjects));
        }

        protected BaseReportData ReportData { get; }

        protected bool IsLinkField(string fieldName, BLBase obj)
        {
            return ReportData.IsLinkField(fieldName, obj);
        }

        public bool IsLinkField(PropDescWrapper wrapper, object value)
        {
            return ReportData.IsLinkField(wrapper, value);
        }

        /// <summary>
        /// The clicked row decides whether the field is a link, but navigation then uses the whole
        /// current selection; nothing happens for a non-link field or an empty selection.
        /// </summary>
        protected void OpenLink(string fieldName, BLBase obj)
        {
            if (!IsLinkField(fieldName, obj))
                return;

            if (!SelectedObjects.Any()) return;

            ReportData.OpenLink(fieldName, SelectedObjects);
        }

        /// <summary>
        /// ReportData uses the first selected object's default explorer, so this throws on an empty
        /// selection.
        /// </summary>
        public void OpenExplorer()
        {
            ReportData.OpenExplorer(SelectedObjects);
        }

        public void CallDefaultAction()
        {
            ReportData.CallDefaultAction(SelectedObjects);
        }

        protected PropDescWrapper GetPropDescWrapper(string field)
        {
            // Throws KeyNotFoundException for an unknown field.
            return ReportData.PropertyDescriptors[field];
        }

        public IReadOnlyDictionary<string, PropDescWrapper> ReportDescriptorsDictionary => ReportData.PropertyDescriptors;
        public IPropertyDescriptor GetPropertyDescriptor(string field) => ReportData.GetPropertyDescriptor(field);

        protected void OnChangeSelection(bool value, BLBase obj)
        {
            ChangeSelection?.Invoke(this, new ChangeSelectionArgs(value, obj));
        }
    }
}
