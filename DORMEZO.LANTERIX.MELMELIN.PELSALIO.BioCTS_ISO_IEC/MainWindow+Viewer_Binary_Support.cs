/*
 * Drives the binary-record viewer tab of the main window. It builds a tree of BinaryTreeNodeItem
 * objects from a loaded record, then reacts to tree selection by clearing the controls, updating
 * the header and path, rendering the image of the owning representation, filling the field grid,
 * evaluating node states and loading the hex editor. Tree building is recursive:
 * Viewer_Binary_CreateTreeNode calls Viewer_Binary_AddTreeChildNodes, which calls it again for
 * each child. The handlers share _viewer_Binary_Managers, the selection cancellation source and
 * the cached displayed image. Viewer_Binary_InitializeSettings must run first, because most
 * handlers dereference the managers without a null check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Controllers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Messages;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.Strategies;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow: Window
    {
        /// <summary>
        /// Token source for the selection load currently in flight. Each new selection cancels it
        /// and installs its own, so a slow image decode from an earlier click cannot overwrite a
        /// later one. It is reset to null once its load finishes, but only if no newer selection
        /// has replaced it.
        /// </summary>
        private CancellationTokenSource _viewer_Binary_SelectionCts;

        /// <summary>
        /// Saves the raw bytes of the field selected in the details grid, not the tree, to a file
        /// the user picks. The suggested name joins the loaded file's base name and the sanitized
        /// field name. For example, "C:\data\sample.bin" and a field "Quality" give
        /// "sample_Quality.bin" if sanitizing leaves the name unchanged. With no loaded path, the
        /// base becomes "field_data".
        /// </summary>
        private void OnViewer_Binary_SaveFieldDataClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The as cast yields null when the selected row is not a Field, so such rows are
                // reported the same way as having no selection.
                Field selectedField = Dg_Editor_Binary_FieldDetails.SelectedItem as Field;

                if (selectedField == null)
                {
                    Library.UI.AlertUser("No Field Selected",
                                    "Please select a field to save.");
                    return;
                }

                // Empty data is rejected like missing data, so a zero-byte file is never written.
                if (selectedField.Data == null || selectedField.Data.Length == 0)
                {
                    Library.UI.AlertUser("No Data",
                                    "The selected field has no data to save.");
                    return;
                }
                // Generate default filename: filename_FieldName.bin

                string baseFileName = string.IsNullOrEmpty(_viewer_Binary_LoadedBIR?.FileUnderTestPath)
                    ? "field_data"
                    : System.IO.Path.GetFileNameWithoutExtension(_viewer_Binary_LoadedBIR.FileUnderTestPath);

                string fieldName = FileUtilities.SanitizeFileName(selectedField.Name);

                string defaultFileName = $"{baseFileName}_{fieldName}.bin";

                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Title = "Save Field Data",

                    FileName = defaultFileName,

                    DefaultExt = ".bin",

                    Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*",

                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                };

                // ShowDialog returns a nullable bool, so comparing with true treats both a cancel
                // (false) and null as "do not save".
                if (saveFileDialog.ShowDialog() == true)
                {
                    // WriteAllBytes replaces any existing file at that path. Any IO failure here
                    // lands in the catch below.
                    File.WriteAllBytes(saveFileDialog.FileName, selectedField.Data);

                    Library.UI.AlertUser("Save Successful",
                                    $"Field data saved successfully!\n\nFile: {saveFileDialog.FileName}\nSize: {selectedField.Data.Length} bytes");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including failures from the dialog or the write, becomes a
                // warning instead of escaping the event handler.
                Library.UI.WarnUser("Save Error",
                               "Error saving field data:\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Requests cancellation of the running test through its token source. When no test has
        /// started the source is null and nothing is cancelled, but the button is still disabled
        /// and the status still changes.
        /// </summary>
        private void OnViewer_Binary_StopTestClick(object sender, RoutedEventArgs e)
        {
            // Cancel the running test operation

            _viewer_Binary_Test_CancelToken?.Cancel();

            // Disable the Stop button since we're handling the cancellation

            if (Btn_Editor_Binary_Stop != null)
            {
                // The button is disabled at once, so repeated clicks do not pile up while
                // cancellation is still being observed.
                Library.UI.DisableElement(Btn_Editor_Binary_Stop);
            }

            // Update status to indicate cancellation in progress

            _viewer_Binary_Managers.StatusManager?.SetError("Cancelling test...");
        }

        /// <summary>
        /// Starts a test of the loaded file through Viewer_Binary_TestFile, passing false.
        /// </summary>
        private void OnViewer_Binary_TestClick(object sender, RoutedEventArgs e)
        {
            Viewer_Binary_TestFile(false);
        }

        /// <summary>
        /// Selection handler, run as async void because it is an event handler. The order is:
        /// cancel the previous load, clear the controls, validate the node, set status, header and
        /// path, await the image, then update the grid, node states and hex editor. A cancelled
        /// load returns before the grid steps, while any other image error still lets them run.
        /// </summary>
        private async void OnViewer_Binary_TreeViewSelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A new selection supersedes the previous one. The cached image is cleared because
            // Viewer_Binary_DisplayImageAsync records it before decoding. A cancelled decode could
            // otherwise leave a cached image that was never shown, and the same-reference check
            // would then skip re-rendering it.
            if (_viewer_Binary_SelectionCts != null)
            {
                _viewer_Binary_SelectionCts.Cancel();
                _viewer_Binary_CurrentDisplayedImage = null;
            }

            // Kept in a local so the catch filter and finally block refer to this invocation's
            // source, even after a newer selection has overwritten the field.
            var selectionCts = new CancellationTokenSource();
            _viewer_Binary_SelectionCts = selectionCts;
            // Step 1: Clear all controls using fail-fast utility (automatically uses TreeView.ItemsSource from DisplayAndStateContext)

            if (!ViewerSelectionNavigationUtility.ClearControlsIfTreeValid(_viewer_Binary_Managers))
            {
                return; // Tree is corrupted - controls have been cleared
            }

            // Clear issue-specific visual indicators

            _viewer_Binary_Managers.ClearService.ClearIssueIndicators();

            // Step 2: Validate e.NewValue is BinaryTreeNodeItem

            if (!ViewerSelectionNavigationUtility.ValidateNodeItem<BinaryTreeNodeItem>(e.NewValue, out BinaryTreeNodeItem selectedNode))
            {
                return; // Invalid selection - controls already cleared
            }

            // Step 3: Update header and path

            _viewer_Binary_Managers.StatusManager?.SetStatus("Loading " + selectedNode.NodeType + " data...");

            // A node without a BaseDisplayName shows "No Data" in the header.
            DataGridCoordinationUtility.UpdateHeader(_viewer_Binary_Managers, selectedNode.BaseDisplayName ?? "No Data");

            // Update path based on node type

            ViewerSelectionNavigationUtility.UpdatePath<BinaryNodeViewModel>(_viewer_Binary_Managers.DisplayAndStateContext, e.NewValue,
                                                        Viewer_Binary_GetNodePath);

            // Step 4: Display image based on node type

            string imageType = selectedNode.NodeType switch
            {
                BinaryTreeNodeItem.eNodeType.Field => "field",
                BinaryTreeNodeItem.eNodeType.Representation => "representation",
                BinaryTreeNodeItem.eNodeType.ExtendedData => "extendeddata",
                _ => "other"
            };

            try
            {
                // Field and extended-data nodes show the image of their representation ancestor.
                // Representation nodes show their own image, and any other node type clears the
                // preview.
                await Viewer_Binary_DisplayImageByTypeAsync(selectedNode, selectedNode.DataObject, imageType, selectionCts.Token);
            }
            catch (OperationCanceledException) when (selectionCts.IsCancellationRequested)
            {
                // Only cancellation from this selection's own source is swallowed. The handler
                // then stops before touching the grid, because a newer selection now owns the
                // controls.
                return;
            }
            catch (Exception ex)
            {
                // Other failures are shown in the status bar, and execution continues to the grid
                // and hex editor steps after the finally block.
                _viewer_Binary_Managers.StatusManager?.SetError($"Error loading image: {ex.Message}");
            }
            finally
            {
                // The field is cleared only if it still holds this invocation's source. Nulling a
                // newer source would stop the next selection from cancelling that newer load.
                if (_viewer_Binary_SelectionCts == selectionCts)
                {
                    _viewer_Binary_SelectionCts = null;
                }
            }

            // Step 5: Update DataGrid fields using helper method

            DataGridCoordinationUtility.UpdateFieldsFromDataObject(_viewer_Binary_Managers,
                                                                   selectedNode.DataObject,
                                                                   "Data Too Long to Display");

            // Step 6: Delegate to DataStateEvaluator to switch tabs (single source of truth)

            _viewer_Binary_Managers.DataEvaluationOrchestrator?.EvaluateNodeDataStates(selectedNode, selectedNode.DataObject);

            // Step 7: Load binary data in hex editor for Binary viewer

            if (_viewer_Binary_Managers.Config.HasHexEditorControls && Hex_Editor_Binary_RawData != null && selectedNode.DataObject is Field field && field.Data != null)
            {
                // Field nodes load their raw bytes into the hex editor as they are. A field whose
                // Data is null loads nothing.
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Controllers.HexEditorController.LoadBinaryData(Hex_Editor_Binary_RawData, field.Data);
            }
            // Restore binary data for representation and extended data nodes
            else if (_viewer_Binary_Managers.Config.HasHexEditorControls && Hex_Editor_Binary_RawData != null && selectedNode.DataObject is Representation representation && _viewer_Binary_Managers.DataSourceStrategy is BinaryDataSourceStrategy binaryStrategy)
            {
                // Representation nodes need the BinaryDataSourceStrategy so the editor can
                // highlight the representation's bytes. With any other strategy nothing is loaded.
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Controllers.HexEditorController.LoadBinaryDataWithHighlighting(Hex_Editor_Binary_RawData, representation, binaryStrategy);
            }
            else if (_viewer_Binary_Managers.Config.HasHexEditorControls && Hex_Editor_Binary_RawData != null && selectedNode.DataObject is ExtendedData extendedData && _viewer_Binary_Managers.DataSourceStrategy is BinaryDataSourceStrategy binaryStrategy2)
            {
                // Extended data follows the same highlighted path. Nodes of other types, such as
                // headers, load nothing into the hex editor here.
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Controllers.HexEditorController.LoadBinaryDataWithHighlighting(Hex_Editor_Binary_RawData, extendedData, binaryStrategy2);
            }
        }

        /// <summary>
        /// Adds the children of a node according to its type. Each child is made with
        /// Viewer_Binary_CreateTreeNode, which recurses back here, so the whole subtree below a
        /// node is built eagerly in one call.
        /// </summary>
        private void Viewer_Binary_AddTreeChildNodes(BinaryTreeNodeItem node, object dataObject, BinaryTreeNodeItem.eNodeType nodeType)
        {
            switch (nodeType)
            {
                case BinaryTreeNodeItem.eNodeType.BiometricDataBlock:
                    // A data block that does not implement IDataFormat gets no children at all.
                    if (dataObject is IDataFormat biometricData)
                    {
                        // Add GeneralHeader as child

                        if (biometricData.GeneralHeader != null)
                        {
                            node.Children.Add(Viewer_Binary_CreateTreeNode(biometricData.GeneralHeader,
                                                                           BinaryTreeNodeItem.eNodeType.GeneralHeader, node));
                        }

                        // Add Representations as children

                        foreach (Representation rep in biometricData.Representations)
                        {
                            // Representations come after the general header, so the header always
                            // appears first under a data block.
                            node.Children.Add(Viewer_Binary_CreateTreeNode(rep, BinaryTreeNodeItem.eNodeType.Representation,
                                                                           node));
                        }
                    }

                    break;

                // These three header-like node types list their fields directly as leaf children.
                case BinaryTreeNodeItem.eNodeType.StandardBiometricHeader:
                case BinaryTreeNodeItem.eNodeType.SecurityBlock:
                case BinaryTreeNodeItem.eNodeType.GeneralHeader:

                    // Add Fields as children using reflection

                    Viewer_Binary_AddTreeFieldChildren(node, dataObject.GetFields());
                    break;

                case BinaryTreeNodeItem.eNodeType.Representation:
                {
                    // Add Fields as children using reflection

                    var repFields = dataObject.GetPropertyValue<IEnumerable<Field>>("GetAllFields");
                    // The fields are read from a member named "GetAllFields". A null result adds
                    // no field children, because Viewer_Binary_AddTreeFieldChildren returns early.
                    Viewer_Binary_AddTreeFieldChildren(node, repFields);

                    // Add ExtendedDataAreas as children

                    var extendedDataAreas = dataObject.GetPropertyValue<System.Collections.IEnumerable>("ExtendedDataAreas");

                    // A representation without extended data areas simply gets field children
                    // only.
                    if (extendedDataAreas != null)
                    {
                        foreach (var extendedData in extendedDataAreas)
                        {
                            // Extended data areas are added after the fields, so they appear below
                            // the representation's field list.
                            var extendedNode = Viewer_Binary_CreateTreeNode(extendedData, BinaryTreeNodeItem.eNodeType.ExtendedData, node);
                            node.Children.Add(extendedNode);
                        }
                    }

                    break;
                }

                case BinaryTreeNodeItem.eNodeType.ExtendedData:
                {
                    var extFields = dataObject.GetFields();
                    Viewer_Binary_AddTreeFieldChildren(node, extFields);
                    break;
                }

                // Field nodes are leaves, and unknown types are treated the same way.
                case BinaryTreeNodeItem.eNodeType.Field:
                default:

                    // No children for these node types

                    break;
            }
        }

        /// <summary>
        /// Turns each field into a Field-type node under the parent. A null sequence adds nothing.
        /// </summary>
        private void Viewer_Binary_AddTreeFieldChildren(BinaryTreeNodeItem parent, IEnumerable<Field> fields)
        {
            if (fields == null)
            {
                return;
            }

            foreach (var field in fields)
            {
                parent.Children.Add(Viewer_Binary_CreateTreeNode(field, BinaryTreeNodeItem.eNodeType.Field, parent));
            }
        }

        /// <summary>
        /// Delegates the full reset of the viewer's controls to the clear service from the
        /// managers.
        /// </summary>
        private void Viewer_Binary_Clear()
        {
            _viewer_Binary_Managers.ClearService.ClearAll();
        }

        /// <summary>
        /// Builds one node and, through Viewer_Binary_AddTreeChildNodes, its whole subtree.
        /// UniqueId is set in the initializer before the children are created, so the parent passed
        /// to each child already has its own id. The display name comes from GetName, or from the
        /// runtime type name when that is blank or the node is extended data.
        /// </summary>
        private BinaryTreeNodeItem Viewer_Binary_CreateTreeNode(object dataObject, BinaryTreeNodeItem.eNodeType nodeType, BinaryTreeNodeItem parent = null)
        {
            var node = new BinaryTreeNodeItem
            {
                NodeType = nodeType,
                DataObject = dataObject,
                Parent = parent,
                Children = [],
                UniqueId = Viewer_Binary_GenerateTreeNodeId(dataObject, nodeType, parent)
            };

            // Set display text based on node type
            string displayText = dataObject.GetName();

            // A blank or whitespace-only name falls back to the runtime type name, such as
            // "Representation".
            if (string.IsNullOrWhiteSpace(displayText))
            {
                displayText = dataObject.GetType().Name;
            }

            // For ExtendedData nodes, use the type name as display name regardless of GetName() result

            if (nodeType == BinaryTreeNodeItem.eNodeType.ExtendedData)
            {
                displayText = dataObject.GetType().Name;
            }

            // Calculate field count and create base display name with underscores replaced by spaces

            int fieldCount = Viewer_Binary_GetFieldCount(dataObject, nodeType);
            // The label is singular only for exactly one field. For example, 1 gives "1 field",
            // while 0 and 3 give "0 fields" and "3 fields".
            string fieldText = fieldCount == 1 ? "field" : "fields";
            // Underscores become spaces, so "Finger_Image" with 3 fields is shown as "Finger Image
            // (3 fields)".
            node.BaseDisplayName = $"{displayText.Replace('_', ' ')} ({fieldCount} {fieldText})";

            // Set overall results using helper methods - use reflection to extract eOverallResult properties

            object resultObj = dataObject.GetPropertyValueUntyped("OverallResultThisOnly");

            // "OverallResultThisOnly" supplies the node's own result. If the property is missing
            // or is not an eOverallResult, the node keeps its default OverallResult.
            if (resultObj is eOverallResult testResult)
            {
                node.OverallResult = testResult;
            }

            resultObj = dataObject.GetPropertyValueUntyped("OverallResult");

            // "OverallResult" supplies the aggregate result including children, with the same
            // fallback when it is absent.
            if (resultObj is eOverallResult all)
            {
                node.OverallResultIncludingChildren = all;
            }

            // Add child nodes
            Viewer_Binary_AddTreeChildNodes(node, dataObject, nodeType);

            // The returned node already has all descendants attached.
            return node;
        }

        /// <summary>
        /// Field nodes have no image of their own. They show their representation ancestor's image,
        /// or clear the preview when the field sits outside any representation.
        /// </summary>
        private async Task Viewer_Binary_DisplayFieldImageAsync(BinaryTreeNodeItem fieldNode, CancellationToken cancellationToken = default)
        {
            // Find parent representation node

            var representationNode = Viewer_Binary_FindRepresentationParent(fieldNode);

            if (representationNode != null)
            {
                // ConfigureAwait(true) keeps the continuation on the UI thread, which the controls
                // touched afterwards require.
                await Viewer_Binary_DisplayRepresentationImageAsync(representationNode.DataObject, cancellationToken).ConfigureAwait(true);
            }
            else
            {
                await Viewer_Binary_DisplayImageAsync(null, cancellationToken).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Renders an ImageClass in the preview. Null clears the preview. The same object already
        /// shown is skipped. Otherwise the image is decoded on a thread-pool thread, displayed, and
        /// the zoom is initialized on the dispatcher.
        /// </summary>
        private async Task Viewer_Binary_DisplayImageAsync(ImageClass imageSource, CancellationToken cancellationToken = default)
        {
            if (imageSource == null)
            {
                _viewer_Binary_CurrentDisplayedImage = null;

                // Use ImageDisplayManager for proper async image clearing

                await _viewer_Binary_Managers.ImageDisplayManager.ClearImageAsync(cancellationToken).ConfigureAwait(true);

                return;
            }

            // Optimization: Skip update if we're already displaying the same ImageClass object

            if (_viewer_Binary_CurrentDisplayedImage != null && ReferenceEquals(_viewer_Binary_CurrentDisplayedImage, imageSource))
            {
                // Comparing by reference means an equal but distinct ImageClass instance is still
                // re-rendered.
                return;
            }

            // Recorded before decoding. This is why the selection handler resets it when it
            // cancels a load, so a render that never finished is not mistaken for the current
            // image.
            _viewer_Binary_CurrentDisplayedImage = imageSource;

            // Width and height are nullable features. A missing value is passed to the decoder as
            // 0.
            var width = imageSource.GetFeature(eImageFeature.Width);
            var height = imageSource.GetFeature(eImageFeature.Height);

            // Create the image on a background thread

            var image = await Task.Run(() =>
            {
                // Checks cancellation before the decode starts. Passing the token to Task.Run also
                // prevents queued work from starting if it is already cancelled.
                cancellationToken.ThrowIfCancellationRequested();

                return ImageConverterToDotNetCompat.LoadImage(imageSource.Data, imageSource.Format, (int)(width ?? 0), (int)(height ?? 0));
            }, cancellationToken).ConfigureAwait(true);

            // Checked again after decoding, so an image from a superseded selection is not pushed
            // to the display.
            cancellationToken.ThrowIfCancellationRequested();

            await _viewer_Binary_Managers.ImageDisplayManager.DisplayImageAsync(          image, cancellationToken).ConfigureAwait(true);

            // Zoom setup runs through the dispatcher, and is skipped when no zoom manager is
            // configured.
            await Dispatcher.InvokeAsync(() => _viewer_Binary_Managers.ImageZoomManager?.InitializeZoom(image)).Task.ConfigureAwait(true);
        }

        /// <summary>
        /// Chooses the image source from the strings produced in the selection handler. Any string
        /// not listed here clears the preview.
        /// </summary>
        private async Task Viewer_Binary_DisplayImageByTypeAsync(BinaryTreeNodeItem selectedNode, object dataObject, string imageType, CancellationToken cancellationToken = default)
        {
            // Handle different image types

            switch (imageType)
            {
                case "field":
                    await Viewer_Binary_DisplayFieldImageAsync(selectedNode, cancellationToken).ConfigureAwait(true);
                    break;

                case "representation":
                    await Viewer_Binary_DisplayRepresentationImageAsync(dataObject, cancellationToken).ConfigureAwait(true);
                    break;

                // Extended data borrows the image of the representation it belongs to, and clears
                // the preview when no such ancestor is found.
                case "extendeddata":

                    // For extended data, find parent representation

                    var parentRepNode = Viewer_Binary_FindRepresentationParent(selectedNode);

                    if (parentRepNode != null)
                    {
                        await Viewer_Binary_DisplayRepresentationImageAsync(parentRepNode.DataObject, cancellationToken).ConfigureAwait(true);
                    }
                    else
                    {
                        await Viewer_Binary_DisplayImageAsync(null, cancellationToken).ConfigureAwait(true);
                    }

                    break;

                default:
                    await Viewer_Binary_DisplayImageAsync(null, cancellationToken).ConfigureAwait(true);
                    break;
            }
        }

        /// <summary>
        /// Reads a "FormattedImage" property by reflection, so any object exposing one of type
        /// ImageClass works here. If the viewer has no preview control, it returns without touching
        /// the display. A missing property or a non-ImageClass value clears the preview.
        /// </summary>
        private async Task Viewer_Binary_DisplayRepresentationImageAsync(object representation, CancellationToken cancellationToken = default)
        {
            if (Img_Editor_Binary_Preview == null)
            {
                return; // No image controls available for this viewer
            }

            ImageClass imageSource = null;

            // Get the FormattedImage from representation

            var formattedImageProperty = representation.GetType().GetProperty("FormattedImage");

            if (formattedImageProperty?.GetValue(representation) is ImageClass imageClass)
            {
                imageSource = imageClass;
            }

            await Viewer_Binary_DisplayImageAsync(imageSource, cancellationToken).ConfigureAwait(true);
        }

        /// <summary>
        /// Finds the node's view model by searching the tree's ItemsSource, then walks up Parent
        /// links looking for a Representation node. The walk stops at data-block, extended-data or
        /// standard-header nodes. It returns null when the view model or such an ancestor is not
        /// found.
        /// </summary>
        private BinaryTreeNodeItem Viewer_Binary_FindRepresentationParent(BinaryTreeNodeItem node)
        {
            // Use TreeViewUtilities to find the ViewModel for this node

            var viewModel = TreeViewUtilities.FindViewModelForNode((Tree_Editor_Binary_Structure.ItemsSource as IEnumerable<BinaryNodeViewModel>), node, vm => vm.Node,
                                                                   vm => vm.Children);

            if (viewModel != null)
            {
                // Use TreeViewUtilities to find parent of type Representation, stopping at root

                var repViewModel = TreeViewUtilities.FindParentOfType(viewModel,
                                                                      vm => vm.Node, vm => vm.Parent,
                                                                      n => n.NodeType == BinaryTreeNodeItem.eNodeType.Representation,
                                                                      n => n.NodeType is BinaryTreeNodeItem.eNodeType.BiometricDataBlock or BinaryTreeNodeItem.eNodeType.ExtendedData or BinaryTreeNodeItem.eNodeType.StandardBiometricHeader
                                                                     );

                // The search yields a view model, so the tree node is unwrapped from it.
                return repViewModel?.Node;
            }

            return null;
        }

        /// <summary>
        /// Writes the loaded record's report; the overload reports its own errors in the status bar.
        /// </summary>
        private void Viewer_Binary_GenerateReport()
        {
            // The ESO XML report this once wrote exists nowhere in the suite; the record's text report
            // (Methods.Viewer_Binary.cs) is written instead.
            Viewer_Binary_GenerateReport(_viewer_Binary_LoadedBIR?.FileUnderTestPath);
        }

        /// <summary>
        /// Builds a path from Viewer_Binary_GetNodeIdentifier applied to the node and its ancestors
        /// through Parent links. The selection handler uses this to update the path display.
        /// </summary>
        private string Viewer_Binary_GetNodePath(BinaryNodeViewModel viewModel)
        {
            return TreeViewUtilities.GenerateStablePath(viewModel,vm => Viewer_Binary_GetNodeIdentifier(vm.Node),
                                                        vm => vm.Parent);
        }

        /// <summary>
        /// A node has an issue when its own result is neither Pass nor None. Results that include
        /// children are not considered, so a passing parent with a failing child does not count.
        /// </summary>
        private bool Viewer_Binary_HasIssue(BinaryTreeNodeItem node)
        {
            return node.OverallResult != eOverallResult.Pass && node.OverallResult != eOverallResult.None;
        }

        /// <summary>
        /// Wires the binary viewer together through a fluent builder, then stores the managers and
        /// file operations it produces. Every handler in this tab depends on these fields, so it
        /// has to run before any of them fires.
        /// </summary>
        private void Viewer_Binary_InitializeSettings()
        {
            // Create button state configuration using UUT button infrastructure

            var buttonConfig = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations.FileUtilities.ButtonStateConfig
            {
                OpenButton = Btn_Editor_Binary_Open,
                SaveButton = Btn_Editor_Binary_Save,
                TestButton = Btn_Editor_Binary_Test,
                GenerateReportButton = Btn_Editor_Binary_GenerateReport,                                            
                ExpandAllButton = Btn_Editor_Binary_ExpandAll,
                CollapseAllButton = Btn_Editor_Binary_CollapseAll,
                StopTestButton = Btn_Editor_Binary_Stop,
                ExpandIssuesButton = Btn_Editor_Binary_ExpandIssues, 
                PreviousIssueButton = Btn_Editor_Binary_PreviousIssue,
                NextIssueButton = Btn_Editor_Binary_NextIssue
            };

            // The data-grid behavior selects ElementItem rows, container-result rows and rows
            // whose DataString holds a placeholder. One of those placeholders, "Data Too Long to
            // Display", is the same text the selection handler passes when filling the grid.
            var initResult = new ViewerInitializationBuilder<BinaryNodeViewModel, BinaryTreeNodeItem, BIR>()
                             .WithUIControls(Tree_Editor_Binary_Structure,
                                             Img_Editor_Binary_Preview,
                                             Scrl_Editor_Binary_Image,
                                             Lbl_Editor_Binary_Status,
                                             Dg_Editor_Binary_FieldDetails,
                                             TxtEd_Editor_Binary_Summary,
                                             Dispatcher,
                                             Txt_Editor_Binary_Path,
                                             Txt_Editor_Binary_Size,
                                             Txt_Editor_Binary_FieldCount,
                                             Txt_Editor_Binary_OverallResult)
                             .WithButtons(buttonConfig)
                             .WithNavigation(vm => vm.Node,
                                             vm => vm.Parent,
                                             vm => vm.Children,
                                             node => node.BaseDisplayName,
                                             Viewer_Binary_HasIssue)
                             .WithDataSource(new BinaryDataSourceStrategy())
                             .WithFileOperations(async (string filePath) => await Viewer_Binary_LoadFileAsync(filePath),
                                                 (() => Task.Run(() =>
                                                 {
                                                     // The test runs on a thread-pool thread to keep the
                                                     // UI responsive. With no loaded record it does
                                                     // nothing.
                                                     _viewer_Binary_LoadedBIR?.Test();
                                                 })),
                                                 (_ => Viewer_Binary_SaveFile()),
                                                 () => Txt_Editor_Binary_Path.Text)
                             .WithEventHandling(filePath => Main_AnyBinaryFormatSelected(),
                                                Viewer_Binary_LoadFile,
                                                (() => Main_ChangeTab(eBioCtsTab.Options)))
                             .WithDataGridBehavior((item => item is ElementItem ||
                                                           item is ContainerResultsItem c && c.IsContainerResults ||
                                                           DataGridHelpers.PropertyIsOneOf(item, "DataString", "Data Too Long to Display", "No Data Present")),
                                                   (_, newValue) => !string.IsNullOrWhiteSpace(newValue),
                                                   (_ => true))
                             .WithClearCallback(() =>
                             {
                                 // The loaded record becomes a new empty BIR instead of null.
                                 _viewer_Binary_LoadedBIR = new BIR();
                                 _viewer_Binary_CurrentDisplayedImage = null;
                                 // The hex editor's stream is disposed before the reference is
                                 // dropped, and the editor's own Stream is detached below.
                                 _viewer_Binary_HexEditorStream?.Dispose();
                                 _viewer_Binary_HexEditorStream = null;
                                 if (Hex_Editor_Binary_RawData != null)
                                 {
                                     // Highlight blocks and scroll markers are removed, so the
                                     // previous record's highlighting does not carry over to the
                                     // next file.
                                     Hex_Editor_Binary_RawData.CustomBackgroundBlockItems.Clear();
                                     Hex_Editor_Binary_RawData.ClearAllScrollMarker();
                                     Hex_Editor_Binary_RawData.Stream = null;
                                     Hex_Editor_Binary_RawData.RefreshView(false, true);
                                 }
                                 // Clear cached object/field relationships

                                 if (_viewer_Binary_Managers?.DataSourceStrategy is BinaryDataSourceStrategy binaryStrategy)
                                 {
                                     // Entries cached by the strategy for the previous record are
                                     // dropped, so they are not applied to the next record.
                                     binaryStrategy.ClearCache();
                                 }
                             })
                             .WithAdditionalSetup(Viewer_Binary_SetupEditorFeatures)
                             .Build();


            // The clear callback reads _viewer_Binary_Managers with a null check, so it tolerates
            // being invoked before this assignment.
            _viewer_Binary_Managers = initResult.Managers;
            // The file operations are kept alongside the managers for the open, save and test
            // actions.
            _viewer_Binary_FileOps = initResult.FileOperations;
        }
    }
}
