/*
 * Runs the tester on the loaded XML file and refreshes the viewer afterwards. The test method
 * checks that a path is loaded and clears cached issues. It then hands loading, tree building,
 * summary display and the tree-state helpers to ViewerUtilities.ExecuteTestAsync. The element
 * count is worked out on a background thread and written back on the UI thread.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using System;
using System.Windows;
using System.Threading.Tasks;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow : Window
    {
        #region Event Handlers - Tree View

        private async void Viewer_Xml_TestFileAsync(bool reload = false)
        {
            // Returns before any cache is cleared when no file is loaded.
            if (!FileUtilities.ValidateFileLoaded(Txt_Explorer_Xml_Path.Text, "Test"))
                return;

            // Clear validation cache before starting
            _viewer_Xml_Managers.IssueCacheManager.ClearCache();

            await ViewerUtilities.ExecuteTestAsync(
                async () =>
                {
                    // A reload reads the stored path again on the UI dispatcher; otherwise
                    // Viewer_Xml_ProcessFile runs on a thread-pool thread.
                    if (reload) await Dispatcher.InvokeAsync(() => Viewer_Xml_LoadFile(_viewer_Xml_FileUnderTestPath));
                    else await Task.Run(Viewer_Xml_ProcessFile);
                },
                Viewer_Xml_PopulateTreeView,
                async () =>
                {
                    await ViewerUtilities.GenerateAndDisplaySummaryAsync(
                        _viewer_Xml_CtsTester,
                        TxtEd_Explorer_Xml_Summary,
                        xml => xml.GetTestSummaryAsync()
                    );

                    // The null check lets the summary step finish even when the result text box is
                    // absent.
                    if (Txt_Explorer_Xml_OverallResult != null)
                        Txt_Explorer_Xml_OverallResult.Text = ((ITestable)_viewer_Xml_CtsTester).OverallResult.ToString();

                    Viewer_Xml_HighlightIssueLines();
                },
                _viewer_Xml_Managers.TreeStateManager,
                static (XmlNodeViewModel vm) => TreeViewUtilities.GenerateStablePath(vm, view => view.Element.GetRootName(), view => view.Parent),
                (string targetPath) => (Tree_Explorer_Xml_Structure?.ItemsSource as System.Collections.Generic.IEnumerable<XmlNodeViewModel>)
                    ?.FindNodeByPath(targetPath, static (XmlNodeViewModel vm) => TreeViewUtilities.GenerateStablePath(vm, view => view.Element.GetRootName(), view => view.Parent), static (XmlNodeViewModel vm) => vm.Children),
                static (XmlNodeViewModel vm) => vm.Children,
                _viewer_Xml_Managers.StatusManager,
                _viewer_Xml_Managers.ButtonStateCoordinator,
                Txt_Explorer_Xml_OverallResult,
                TxtEd_Explorer_Xml_Summary
            );
        }

        #endregion

        #region Helper Methods

        private async void Viewer_Xml_UpdateElementCountAsync()
        {
            try
            {
                // Offload element counting to background thread since it performs file system operations
                var count = await Task.Run(() => _viewer_Xml_CtsTester?.GetAllElements()?.Count ?? 0)
                    .ConfigureAwait(true); // Return to UI thread for UI updates

                Txt_Explorer_Xml_ElementCount.Text = count.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, whether from counting or from writing the label, is shown as a
                // warning instead of escaping the async void method.
                Library.UI.WarnUser("Element Count Error", $"Error updating element count: {ex.Message}");
            }
        }

        #endregion
    }
}
