using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer
{
    /// <summary>
    /// Coordinates button state management for viewers.
    /// Encapsulates common patterns for enabling/disabling buttons across different viewer states.
    /// </summary>
    public class ViewerButtonStateCoordinator
    {
        /// <summary>
        /// This class holds no state of its own; every method passes this configuration straight to
        /// the FileUtilities button helpers.
        /// </summary>
        private readonly FileUtilities.ButtonStateConfig _config;

        /// <summary>
        /// Initializes a new instance of the ViewerButtonStateCoordinator class.
        /// </summary>
        /// <param name="config">Button state configuration.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when config is null.</exception>
        public ViewerButtonStateCoordinator(FileUtilities.ButtonStateConfig config)
        {
            // A null configuration fails here, at construction, rather than later at the first
            // state change.
            _config = config ?? throw new System.ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Sets buttons to loaded state.
        /// </summary>
        public void SetLoaded()
        {
            FileUtilities.SetButtonsLoaded(_config);
        }

        /// <summary>
        /// Sets buttons to post-test state.
        /// </summary>
        public void SetPostTest()
        {
            FileUtilities.SetButtonsPostTest(_config);
        }

        /// <summary>
        /// Sets buttons based on viewer state enum.
        /// </summary>
        /// <param name="state">Viewer state.</param>
        public void SetState(eViewerState state)
        {
            // State values that are not listed leave the buttons unchanged.
            switch (state)
            {
                case eViewerState.Loaded:
                    SetLoaded();
                    break;
                case eViewerState.Testing:
                    SetTesting();
                    break;
                case eViewerState.PostTest:
                    SetPostTest();
                    break;
            }
        }

        /// <summary>
        /// Sets buttons to testing state.
        /// </summary>
        public void SetTesting()
        {
            FileUtilities.SetButtonsTesting(_config);
        }

        /// <summary>
        /// Sets buttons after tree operation (collapse/expand) completes.
        /// Restores all buttons except tree navigation buttons.
        /// </summary>
        public void SetTreeOperationComplete()
        {
            // The order matters: the post-test state is applied first, and then the tree buttons
            // are turned back on explicitly.
            SetPostTest();
            FileUtilities.SetTreeButtonsEnabled(_config, true);
        }

        /// <summary>
        /// Sets buttons before tree operation starts.
        /// Disables all buttons and tree navigation buttons.
        /// </summary>
        public void SetTreeOperationInProgress()
        {
            // The tree buttons are disabled explicitly after all other buttons.
            FileUtilities.SetAllButtonsDisabled(_config);
            FileUtilities.SetTreeButtonsEnabled(_config, false);
        }
    }
}
