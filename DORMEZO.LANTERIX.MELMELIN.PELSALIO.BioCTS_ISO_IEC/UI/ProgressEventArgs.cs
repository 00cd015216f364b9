using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI
{
    /// <summary>
    /// Progress of the module scan: a percentage and a line of status text.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int percentage, string status)
        {
            Percentage = percentage;
            Status = status;
        }

        public int Percentage { get; }

        public string Status { get; }
    }
}
