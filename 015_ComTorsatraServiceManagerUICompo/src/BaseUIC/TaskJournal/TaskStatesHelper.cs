/*
 * Maps a TaskStates value to its display text and its drawing brush, and the task journal edit
 * uses both to paint the newest task. Complete, Error, Inprogress and Canceling each get a fixed
 * text and color; any other value gets an empty string and black.
 */
using System;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal
{
    public static class TaskStatesHelper
    {
        public static string GetStateText(TaskStates status)
        {
            switch (status)
            {
                case TaskStates.Complete: return "Complete";
                case TaskStates.Error: return "Fault";
                case TaskStates.Inprogress: return "Execution";
                case TaskStates.Canceling: return "Canceling";
                default:
                    return String.Empty;
            }
        }

        public static Brush GetStateColor(TaskStates status)
        {
            switch (status)
            {
                case TaskStates.Complete: return Brushes.Gray;
                case TaskStates.Error: return Brushes.Red;
                case TaskStates.Inprogress: return Brushes.Green;
                case TaskStates.Canceling: return Brushes.Blue;
                default:
                    return Brushes.Black;
            }
        }
    }
}
