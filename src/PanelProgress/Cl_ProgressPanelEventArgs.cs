/*
 * Event data carrying a single exception, fixed at construction and exposed read-only.
 */
using System;

namespace elmeTia.Controls.PanelProgress
{
    public class Cl_ProgressPanelEventArgs : EventArgs
    {
        public Cl_ProgressPanelEventArgs(Exception vrpException)
        {
            Exception = vrpException;
        }

        public Exception Exception { get; }
    }
}
