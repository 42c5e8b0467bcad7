namespace Com.Torsatra.ServiceManager.TransportLayer

{
    /// <summary>
    ///     Tournament Timeline
    /// </summary>
    public class TTournamentTimeline : TBaseTransportObject
    {
        /// <summary>
        ///     True if more completed late registration (completed) items exists
        /// </summary>
        public bool hasMoreCompleted;
        /// <summary>
        ///     List of tournament timeline items
        /// </summary>
        public TTournamentTimelineItem[] items;
    }
}
