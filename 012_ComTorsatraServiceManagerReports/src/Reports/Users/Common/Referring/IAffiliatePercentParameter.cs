/*
 * One affiliate program parameter: name fields, a settable percent, an optional percent date, and
 * a decimal range of limits.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    interface IAffiliatePercentParameter
    {
        string ProgramName { get; }
        string Parameter { get; }
        decimal Percent { get; set; }
        DateTime? PercentDate { get; }
        BLDecimalRange Limits { get; }
    }
}
