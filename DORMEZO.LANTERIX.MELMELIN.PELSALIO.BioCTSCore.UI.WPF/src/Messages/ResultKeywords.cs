namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Messages
{
    /// <summary>
    /// Result words as they appear, upper-cased, in test output lines.
    /// </summary>
    public static class ResultKeywords
    {
        public const string Critical = "CRITICAL";
        public const string Error = "ERROR";
        public const string Fail = "FAIL";
        public const string Message = "MESSAGE";
        public const string Warning = "WARNING";
    }
}
