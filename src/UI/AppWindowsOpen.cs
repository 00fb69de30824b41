/*
 * Records a window's handle, name and open time, and reports how long it has been open in seconds,
 * minutes or hours, measured from that time to the clock at each read.
 */
using System;

namespace SyneRex.UI
{
    public class AppWindowsOpen
    {
        public IntPtr windowID { get; set; }
        public string windowName { get; set; }
        /// <summary>
        /// Compared with local DateTime.Now, and Subtract ignores DateTime.Kind.
        /// </summary>
        public DateTime timeOpened { get; set; }

        /// <summary>
        /// Recomputed on every get, so two reads differ; a window opened 90 seconds ago gives 90
        /// here, 1.5 minutes and 0.025 hours.
        /// </summary>
        public double windowOpenedDuration 
        {
            get
            { 
                double secondsSpan = 0;
                DateTime now = DateTime.Now;
                // If the subtraction throws, the exception is swallowed and 0 is returned.
                try
                {
                    TimeSpan timeDifference = now.Subtract(timeOpened);
                    secondsSpan = timeDifference.TotalSeconds;
                }
                catch { }
                return secondsSpan;
            }
        }
        public double windowOpenedDurationMinutes
        {
            get
            {
                double minsSpan = 0;
                DateTime now = DateTime.Now;
                try
                {                  
                    TimeSpan timeDifference = now.Subtract(timeOpened);
                    minsSpan = timeDifference.TotalMinutes;
                }
                catch { }
                return minsSpan;
            }
        }
        /// <summary>
        /// Fractional, like the other two; no rounding is applied.
        /// </summary>
        public double windowOpenedDurationHours
        {
            get
            {
                double hourSpan = 0;
                DateTime now = DateTime.Now;
                try
                {
                    TimeSpan timeDifference = now.Subtract(timeOpened);
                    hourSpan = timeDifference.TotalHours;
                }
                catch { }
                return hourSpan;
            }
        }
    }
}
