/*
 * Handles the binary editor tab. Selecting a tree node fills the field-details grid, shows the
 * matching image, highlights the node's bytes in the hex view and, for fields with results,
 * expands the first detail row. It also builds a compliance report from the loaded BIR. Each
 * selection replaces a shared CancellationTokenSource, so a quick later selection cancels the
 * earlier one's work, and checks after each await drop stale results. Grid data is built on a
 * worker thread, while UI updates resume on the dispatcher thread.
 */
using System;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow
    {
        /// Loads Field details and Hex editor view into tabs.
        // Tab 5: BinaryEditor.
        private async void Viewer_Binary_Structure_SelectionChanged_Handler(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Cancel any previous selection change operation
            _viewer_Binary_SelectionChange_CancelToken?.Cancel();
            // The previous source is cancelled before it is disposed, so work still holding its
            // token stops. The new source is stored in the field so the next selection can cancel
            // this one.
            _viewer_Binary_SelectionChange_CancelToken?.Dispose();
            _viewer_Binary_SelectionChange_CancelToken = new CancellationTokenSource();
            // The token is copied to a local so later checks keep watching this selection's source
            // even after a newer selection replaces the field.
            var token = _viewer_Binary_SelectionChange_CancelToken.Token;

            // The wait cursor covers the whole operation and is cleared in the finally block,
            // including on the early return, on cancellation and on errors.
            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                try
                {
                    // A selection that is not a binary node, including null, empties the grid and
                    // the image and stops there.
                    if (e.NewValue is not BinaryNodeViewModel nodeViewModel)
                    {
                        if (Dg_Editor_Binary_FieldDetails != null) Dg_Editor_Binary_FieldDetails.ItemsSource = null;
                        await _viewer_Binary_Managers.ImageDisplayManager.ClearImageAsync(_viewer_Binary_SelectionChange_CancelToken.Token)
                            .ConfigureAwait(true);
                        return;
                    }

                    var selectedNode = nodeViewModel.Node;
                    var selectedDataObject = selectedNode.DataObject;

                    // Build properties grid off UI thread
                    var (itemsSource, capturedImageData) = await Task.Run(() =>
                    {
                        // This runs on a thread-pool thread and returns only the data source and
                        // the parent's display name. ConfigureAwait(true) brings the continuation
                        // back to the UI thread, where ItemsSource may be set.
                        IEnumerable items = Viewer_Binary_PrepareDataSource(selectedNode).DataSource;
                        // An empty string is used when the node has no parent.
                        string imageData = selectedNode.Parent?.BaseDisplayName ?? "";
                        return (items, imageData);
                    }, token).ConfigureAwait(true);
                    // If another selection started while the data was being built, this stops here
                    // so the older result does not overwrite the grid.
                    token.ThrowIfCancellationRequested();

                    if (Dg_Editor_Binary_FieldDetails != null) Dg_Editor_Binary_FieldDetails.ItemsSource = itemsSource;

                    // Image display on UI thread (but with cancellation support built-in)
                    await Viewer_Binary_DisplayImageByTypeAsync(
                        selectedNode,
                        selectedDataObject,
                        capturedImageData,
                        token).ConfigureAwait(true);
                    // This check again drops the rest of the work if a newer selection arrived
                    // while the image was loading.
                    token.ThrowIfCancellationRequested();

                    // Hex highlight
                    if (selectedDataObject is IByteRange byteRange)
                    {
                        try
                        {
                            // StartIdx and Length are cast to long for the hex editor. Disposal or
                            // cancellation during highlighting is ignored so the detail expansion
                            // can still run.
                            Viewer_Binary_UpdateHexEditorHighlight((long)byteRange.StartIdx, (long)byteRange.Length);
                        }
                        catch (ObjectDisposedException) { }
                        catch (OperationCanceledException) { }

                        // Expand field details
                        if (selectedNode.NodeType == BinaryTreeNodeItem.eNodeType.Field
                            && selectedDataObject is IField { Results.Count: > 0 })
                        {
                            // The short delay and UpdateLayout give the grid time to create row
                            // containers. ContainerFromItem returns null for a row not yet
                            // generated, and then nothing is expanded.
                            await Task.Delay(50, token);
                            await Dispatcher.InvokeAsync(() =>
                            {
                                Dg_Editor_Binary_FieldDetails.UpdateLayout();
                                if (Dg_Editor_Binary_FieldDetails.Items.Count > 0)
                                {
                                    var firstItem = Dg_Editor_Binary_FieldDetails.Items[0];
                                    if (Dg_Editor_Binary_FieldDetails.ItemContainerGenerator.ContainerFromItem(firstItem)
                                        is DataGridRow row)
                                    {
                                        row.DetailsVisibility = Visibility.Visible;
                                    }
                                }
                            });
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Expected when user selects a new node quickly
                }
                catch (Exception ex)
                {
                    // Other failures are shown in the status bar rather than escaping this async
                    // void handler.
                    _viewer_Binary_Managers.StatusManager?.SetError($"Error loading selection: {ex.Message}");
                }
            }
            finally
            {
                // 1. Restore the cursor first so it is removed from the placeholder
                Mouse.OverrideCursor = null;

                // 2. Give focus to the tree AFTER the cursor update is requested
                await Dispatcher.InvokeAsync(() =>
                {
                    // Runs at Background priority so focus returns to the tree after pending
                    // higher-priority work. It is skipped when the tree already has focus or is
                    // null, since null compared to false is not equal.
                    if (Tree_Editor_Binary_Structure?.IsFocused == false)
                    {
                        Tree_Editor_Binary_Structure.Focus();
                    }
                }, DispatcherPriority.Background);
            }
        }

        // Tab 5: BinaryEditor :: Generate Compliance Report.
        private async void Viewer_Binary_GenerateReport(string filename)
        {
            // Because this method is async void, this catch keeps a failure from reaching the
            // dispatcher as an unhandled exception.
            try
            {
                // The loaded BIR is turned into its compact text form with the flag set to true,
                // and that text is what the report is generated from.
                string strBIRInfo = await _viewer_Binary_LoadedBIR
                    .ToStringCompactAsync(true)
                    .ConfigureAwait(true);

                // Generate report
                await _viewer_Binary_FileOps.GenerateTestReportAsync(strBIRInfo, false)
                    .ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                _viewer_Binary_Managers.StatusManager?.SetError($"Error generating report: {ex.Message}");
            }
        }
    }
}
