/*
 * Holds the ordered expression rows of a session-based contest setting, built from one row or from
 * a list. Both constructors reject null, and both setters replace the whole content.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased
{
    internal class SessionBasedContestSettingParameters : ContestSettingParameters
    {
        private readonly List<SessionBasedExpressionRow> rows;

        public SessionBasedContestSettingParameters(SessionBasedExpressionRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException(nameof(row));
            }

            // The list is created here and never replaced, so Rows always wraps this same
            // instance.
            rows = new List<SessionBasedExpressionRow>();
            SetRow(row);
        }

        public SessionBasedContestSettingParameters(IReadOnlyList<SessionBasedExpressionRow> rows)
        {
            if (rows == null)
            {
                throw new ArgumentNullException(nameof(rows));
            }

            // The incoming rows are copied in, so later changes to the caller's list do not affect
            // this object.
            this.rows = new List<SessionBasedExpressionRow>();
            SetRows(rows);
        }

        /// <summary>
        /// A read-only view over the live list, so it reflects later SetRows or SetRow calls.
        /// </summary>
        public IReadOnlyList<SessionBasedExpressionRow> Rows => rows.AsReadOnly();

        public void SetRows(IReadOnlyList<SessionBasedExpressionRow> rows)
        {
            // Clear runs before AddRange, so a null argument leaves the list empty before AddRange
            // throws.
            this.rows.Clear();
            this.rows.AddRange(rows);
        }

        public void SetRow(SessionBasedExpressionRow row)
        {
            rows.Clear();
            rows.Add(row);
        }
    }
}
