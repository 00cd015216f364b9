namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Structs
{
    /// <summary>
    /// Counts and rates of one batch run, for the summary shown when the run ends.
    /// </summary>
    public struct BatchTestMetrics
    {
        public double AverageTimePerFile { get; set; }
        public TimeSpan Duration { get; set; }
        public int FailCount { get; set; }
        public double FilesPerSecond { get; set; }
        public int NotTested { get; set; }
        public int PassCount { get; set; }
        public double PassRate { get; set; }
        public int TestedFiles { get; set; }
        public int TotalFiles { get; set; }
        public int WarningCount { get; set; }
    }
}
