namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Enumerations
{
    /// <summary>
    /// Represents the current lifecycle state of the Viewer UserControl.
    /// </summary>
    public enum eViewerState
    {
        /// <summary>
        /// No file is loaded.
        /// </summary>
        Unloaded,

        /// <summary>
        /// A biometric record is loaded.
        /// </summary>
        Loaded,

        /// <summary>
        /// A test operation is in progress.
        /// </summary>
        Testing,

        /// <summary>
        /// Testing has finished.
        /// </summary>
        PostTest
    }
}
