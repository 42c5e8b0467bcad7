/*
 * Connects TimelineReportData to a TimelineReportControl. Init passes only captions and labels.
 * ApplyData and AddData change the data and then send categories, items and the date range to the
 * control, and AddData also moves the control to the start of the first item. Objects travel
 * through the control as appointments whose Id holds the business object, so selection, the full
 * object list and links all cast that Id back.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using DevExpress.XtraScheduler;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline;

public class TimelineReportViewModel : MultiObjectsReportViewModel
{
    private readonly TimelineReportData reportData;
    private readonly TimelineReportControl timelineReportControl;

    public TimelineReportViewModel([NotNull] TimelineReportData reportData,
                                   [NotNull] TimelineReportControl timelineReportControl)
        : base(reportData)
    {
        this.reportData = reportData;
        this.timelineReportControl = timelineReportControl;

        timelineReportControl.SetViewModel(this);
    }

    public override void Init()
    {
        timelineReportControl.SetCategoryCaption(reportData.CategoryCaption);
        timelineReportControl.SetPrevCaption(reportData.PrevCaption);
        timelineReportControl.SetNextCaption(reportData.NextCaption);
        timelineReportControl.SetLabels(reportData.Labels);
    }

    public override void ApplyData()
    {
        reportData.ApplyData();
        UpdateControl();
    }

    public override void AddData(IReadOnlyList<BLBase> objects)
    {
        reportData.AddObjects(objects);
    
        UpdateControl();
    
        // The jump happens only when items exist; it goes to the first item in the data's order,
        // which is not necessarily the earliest date.
        if (reportData.TimelineItems.Any()) timelineReportControl.GoToDate(reportData.TimelineItems.First().Start);
    }

    public override bool IsFilled => reportData.IsFilled;

    private void UpdateControl()
    {
        timelineReportControl.SetData(reportData.TimelineCategories, 
                                      reportData.TimelineItems);

        timelineReportControl.SetDateRange(reportData.StartDate, reportData.EndDate);
    }

    public override void ClearData()
    {
        timelineReportControl.ClearData();
        reportData.ClearData();
    }

    public override void Clear()
    {
        // Clears the control and the data through ClearData, then also runs the data's own Clear.
        ClearData();

        reportData.Clear();
    }

    private static IReadOnlyList<BLBase> Convert(IReadOnlyList<Appointment> appointments)
    {
        // An appointment that is null, or has a null Id, becomes a null entry, so the result has
        // the same length as the input.
        return appointments.Select(GetObject).ToList();
    }

    public override IReadOnlyList<BLBase> SelectedObjects
    {
        get
        {
            IReadOnlyList<Appointment> appointments = timelineReportControl.SelectedObjects;
            if (!appointments.Any()) return new List<BLBase>();

            return Convert(appointments);
        }
    }

    public override IReadOnlyList<BLBase> GetObjects()
    {
        return Convert(timelineReportControl.AllAppointments);
    }

    private static BLBase GetObject(Appointment appointment)
    {
        // The Id is cast directly to BLBase; a non-null Id of another type throws
        // InvalidCastException.
        return (BLBase)appointment?.Id;
    }

    public void OpenLink(Appointment appointment)
    {
        OpenLink(reportData.LinkName, GetObject(appointment));
    }

    public bool IsLinkField([NotNull] Appointment appointment)
    {
        string linkName = reportData.LinkName;
        BLBase blBase = GetObject(appointment);
        return linkName != null 
               && blBase != null 
               && IsLinkField(linkName, blBase);
    }

    public bool EnableCopyAndExportData => reportData.EnableCopyAndExportData;
}
