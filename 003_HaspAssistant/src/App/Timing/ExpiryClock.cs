namespace App.Timing
{
    using System;

    /// <summary>
    /// The time stamp sent first in the licence activation query. It is taken once, when the
    /// clock is first read, so every activation of one run sends the same moment.
    /// </summary>
    static class ExpiryClock
    {
        public static DateTime RefreshDeadline;

        static ExpiryClock()
        {
            RefreshDeadline = DateTime.Now;
        }
    }
}

namespace BranevoApi
{
    /// <summary>
    /// The same time stamp under the name HaspAssistant.MainForm reads it by.
    /// </summary>
    static class Worker
    {
        public static System.DateTime Online => App.Timing.ExpiryClock.RefreshDeadline;
    }
}
