/*
 * Holds paired opposite captions for two-state values, such as Enabled and Disabled or Visible and
 * Hidden, so every report shows the same wording for a state.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    static class BooleanConsts
    {
        /// <summary>
        /// The class has no access modifier, so it is internal; its public members are therefore
        /// limited to this assembly, just like the ones marked internal.
        /// </summary>
        internal const string ENABLED = "Enabled";
        internal const string DISABLED = "Disabled";
        internal const string YES = "Yes";
        internal const string NO = "No";

        public const string IS_EMPTY = "Is empty";
        public const string IS_NOT_EMPTY = "Is not empty";

        internal const string ACTIVE = "Active";
        internal const string INACTIVE = "Inactive";

        public const string ALLOWED = "Allowed";
        public const string DENIED = "Denied";

        public const string ACCEPTED = "Accepted";
        public const string NOT_ACCEPTED = "Not accepted";

        public const string PUBLISHED = "Published";
        public const string UNPUBLISHED = "Unpublished";

        public const string FINISHED = "Finished";
        public const string IN_PROGRESS = "In progress";

        public const string USED = "Used";
        public const string NOT_USED = "Not used";

        public const string CLOSED = "Closed";
        public const string OPENED = "Opened";

        public const string VISIBLE = "Visible";
        public const string HIDDEN = "Hidden";

        /// <summary>
        /// The deposit pair is whole phrases, unlike the one- or two-word captions above, so any
        /// column width sized for those may cut it off.
        /// </summary>
        public const string HAVE_DEPOSIT = "Have deposit";
        public const string HAVE_NO_DEPOSIT = "Have no deposit";

    }
}
