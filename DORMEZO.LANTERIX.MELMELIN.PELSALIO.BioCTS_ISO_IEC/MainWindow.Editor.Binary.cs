/*
 * Loads a binary biometric record file into the editor, parses it in the background and shows it
 * three ways: a tree of its components, a field grid and a hex view of the bytes. After a load it
 * starts a test run. The test run refreshes the field count, hex view and tree, and a save writes
 * the fields' bytes back to disk. The loaded record, the hex stream, the data-source cache and the
 * test cancellation token are fields shared by these methods. The XML part maps parsed elements to
 * editor line numbers for issue markers and click navigation, and passes tree and drag events to
 * an event coordinator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DragEventArgs = System.Windows.DragEventArgs;
using eOverallResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC;

public partial class MainWindow
{
    #region Private Viewer - Binary

    /// <summary>
    /// The steps of a load go to the shared loader as callbacks, and the test starts once that
    /// await returns. Any exception reaching this await is shown as a warning, so it does not
    /// escape the async void method onto the dispatcher.
    /// </summary>
    private async void Viewer_Binary_LoadFile(string filePath)
    {
        try
        {
            await ViewerUtilities.LoadViewerFileAsync(
                filePath: filePath,
                clearTreeAndDataGrid: async () =>
                {
                    // The reset runs on the dispatcher because it touches WPF controls and the
                    // caches that the UI reads.
                    await Dispatcher.InvokeAsync(() =>
                    {
                        // Entries built for the previous file would otherwise be reused for nodes
                        // of the new one.
                        _viewer_Binary_DataSourceCache.Clear();

                        _viewer_Binary_Managers!.IssueCacheManager!.ClearCache();

                        if (Tree_Editor_Binary_Structure != null)
                        {
                            // ItemsSource must be detached before Items.Clear, because WPF throws
                            // when Items is changed while ItemsSource is in use.
                            Tree_Editor_Binary_Structure.ItemsSource = null;
                            Tree_Editor_Binary_Structure.Items.Clear();
                            Tree_Editor_Binary_Structure.UpdateLayout();
                        }

                        if (Dg_Editor_Binary_FieldDetails != null)
                        {
                            Dg_Editor_Binary_FieldDetails.ItemsSource = null;
                            Dg_Editor_Binary_FieldDetails.Items.Clear();
                            Dg_Editor_Binary_FieldDetails.UpdateLayout();
                        }

                        if (Img_Editor_Binary_Preview != null)
                        {
                            Img_Editor_Binary_Preview.Source = null;
                        }

                        // Forgets the image shown for the previous file, so nothing refers to an
                        // image that belongs to it.
                        _viewer_Binary_CurrentDisplayedImage = null;
                    });
                },

                clearMetadata: () =>
                {
                    FileUtilities.ClearFileMetadataUI(
                        Txt_Editor_Binary_Path,
                        Txt_Editor_Binary_Size,
                        Txt_Editor_Binary_FieldCount,
                        Txt_Editor_Binary_OverallResult);
                },

                summaryTextBox: TxtEd_Editor_Binary_Summary,
                pathTextBox: Txt_Editor_Binary_Path,
                sizeTextBox: Txt_Editor_Binary_Size,

                loadAndParseFile: async (path) =>
                {
                    // Load file data
                    var fileData = await Task.Run(() => Library.FileIO.Read(path)).ConfigureAwait(true);

                    // A new record object is built for each load; its start offset comes from the
                    // options value.
                    _viewer_Binary_LoadedBIR = new Binary.Classes.BIR
                    {
                        FileUnderTestPath = path,
                        FileStartOffset = Options_FileStartIndexOffset // An optional offset from Options
                    };

                    // Setup and parse data
                    Controller.Controller_Setup(_viewer_Binary_LoadedBIR);

                    // Parsing runs off the UI thread. ConfigureAwait(true) resumes on the captured
                    // context, so the dispatcher block below runs after parsing has finished.
                    await Task.Run(() =>
                    {
                        _viewer_Binary_LoadedBIR.Parse(fileData);

                    }).ConfigureAwait(true);

                    // Update hex editor
                    await Dispatcher.InvokeAsync(() =>
                    {
                        // The previous stream is disposed before it is replaced. The hex view
                        // first shows the raw file bytes, not bytes rebuilt from the parsed
                        // fields.
                        _viewer_Binary_HexEditorStream?.Dispose();
                        _viewer_Binary_HexEditorStream = null;
                        _viewer_Binary_HexEditorStream = new MemoryStream(fileData);

                        if (Hex_Editor_Binary_RawData != null)
                        {
                            // Highlights and scroll markers from the previous file are removed, so
                            // their offsets are not drawn over the new data.
                            Hex_Editor_Binary_RawData.CustomBackgroundBlockItems.Clear();
                            Hex_Editor_Binary_RawData.ClearAllScrollMarker();
                            Hex_Editor_Binary_RawData.Stream = _viewer_Binary_HexEditorStream;
                            Hex_Editor_Binary_RawData.RefreshView(false, true);
                        }
                    });
                },

                populateTreeView: async () =>
                {
                    await Viewer_Binary_PopulateTreeViewAsync().ConfigureAwait(true);
                },
                updateAdditionalMetadata: () =>
                {
                    // Reads the field count from the freshly parsed record, so it assumes the load
                    // step has set the record.
                    Txt_Editor_Binary_FieldCount.Text = _viewer_Binary_LoadedBIR!.GetAllFields.Count.ToString(CultureInfo.InvariantCulture);
                },
                postLoadSetup: () =>
                {
                    _viewer_Binary_Managers!.ButtonStateCoordinator!.SetPostTest();
                },
                statusManager: _viewer_Binary_Managers!.StatusManager,
                expandButton: Btn_Editor_Binary_ExpandAll,
                collapseButton: Btn_Editor_Binary_CollapseAll,
                fileChangeMonitor: _viewer_Binary_Managers!.FileChangeMonitor).ConfigureAwait(true);

            // Viewer_Binary_TestFile is async void, so this call returns at the test's first await
            // rather than when testing ends.
            Viewer_Binary_TestFile();
        }
        catch (Exception e)
        {
            Library.UI.WarnUser(@"Load Error", $"Failed to load file:\n{e.Message}");
        }
    }

    /// <summary>
    /// The returned task finishes when the dispatched call returns, which is at
    /// Viewer_Binary_LoadFile's first await, not when the load completes.
    /// </summary>
    private async Task Viewer_Binary_LoadFileAsync(string filePath)
    {
        await Dispatcher.InvokeAsync(() => Viewer_Binary_LoadFile(filePath));
    }

    // Opens the File. It will call Viewer_Binary_LoadFile.
    private void Viewer_Binary_OpenFile()
    {
        // No file dialog is shown until at least one binary testing module is selected; the user
        // is sent to the Options tab instead.
        if (!Main_AnyBinaryFormatSelected())
        {
            Library.UI.WarnUser(@"Unable to Parse", "There are no Testing Modules Selected. Please select one in the " +
                                               @"Option window.");
            Main_ChangeTab(eBioCtsTab.Options);
            return;
        }

        var filePath = FileUtilities.ShowOpenFileDialog(".bin",
        @"Binary/Data Files (*.bin;*.dat)|*.bin;*.dat|All Files (*.*)|*.*", @"Open Binary File");
        // A cancelled dialog gives an empty path, and nothing is loaded.
        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        Viewer_Binary_LoadFile(filePath);
    }

    // Populates the tree structure.
    private async Task Viewer_Binary_PopulateTreeViewAsync(CancellationToken cancellationToken = default)
    {
        // With no tree control or no parsed record the method returns without posting any status
        // message.
        if (Tree_Editor_Binary_Structure == null || _viewer_Binary_LoadedBIR == null)
        {
            return;
        }

        _viewer_Binary_Managers!.StatusManager?.SetMessage("Building tree view...");

        // Build tree structure
        var rootNodes = await Task.Run(() =>
        {
            // Count how many components exist
            var componentCount = 0;
            // The count decides the layout. With two or more of SBH, BDB and SB present they go
            // under one record node; otherwise each present part is its own root.
            if (_viewer_Binary_LoadedBIR.SBH != null)
            {
                componentCount++;
            }

            if (_viewer_Binary_LoadedBIR.BDB != null)
            {
                componentCount++;
            }

            if (_viewer_Binary_LoadedBIR.SB != null)
            {
                componentCount++;
            }

            // If more than 1 component, create a BIR parent node
            if (componentCount > 1)
            {
                // With SBH and BDB present, the count is 2 and the root reads "Biometric
                // Information Record (2 components)" with SBH then BDB as children. Both of its
                // result values are set from the record's own OverallResult.
                var birNode = new UI.BinaryTreeNodeItem
                {
                    NodeType = UI.BinaryTreeNodeItem.eNodeType.BiometricInformationRecord,
                    DataObject = _viewer_Binary_LoadedBIR,
                    Parent = null,
                    Children = [],
                    UniqueId = "/BIR",
                    BaseDisplayName = $"Biometric Information Record ({componentCount} components)",
                    OverallResult = _viewer_Binary_LoadedBIR.OverallResult,
                    OverallResultIncludingChildren = _viewer_Binary_LoadedBIR.OverallResult
                };

                if (_viewer_Binary_LoadedBIR.SBH != null)
                {
                    birNode.Children.Add(Viewer_Binary_CreateTreeNode(_viewer_Binary_LoadedBIR.SBH,
                        UI.BinaryTreeNodeItem.eNodeType.StandardBiometricHeader, birNode));
                }

                if (_viewer_Binary_LoadedBIR.BDB != null)
                {
                    birNode.Children.Add(Viewer_Binary_CreateTreeNode(_viewer_Binary_LoadedBIR.BDB,
                        UI.BinaryTreeNodeItem.eNodeType.BiometricDataBlock, birNode));
                }

                if (_viewer_Binary_LoadedBIR.SB != null)
                {
                    birNode.Children.Add(Viewer_Binary_CreateTreeNode(_viewer_Binary_LoadedBIR.SB,
                        UI.BinaryTreeNodeItem.eNodeType.SecurityBlock, birNode));
                }

                // The tree gets a single root view model that wraps the record node.
                return new ObservableCollection<FileViewer.ViewModels.BinaryNodeViewModel>
                {
                    new FileViewer.ViewModels.BinaryNodeViewModel(birNode)
                };
            }
            else
            {
                // Single component - show at root level
                var tempRoots = new ObservableCollection<FileViewer.ViewModels.BinaryNodeViewModel>();

                // Nodes are created here without a parent. When no part is present the collection
                // is empty and the tree shows nothing.
                if (_viewer_Binary_LoadedBIR.SBH != null)
                {
                    var sbhNode = Viewer_Binary_CreateTreeNode(_viewer_Binary_LoadedBIR.SBH,
                        UI.BinaryTreeNodeItem.eNodeType.StandardBiometricHeader);
                    tempRoots.Add(new FileViewer.ViewModels.BinaryNodeViewModel(sbhNode));
                }

                if (_viewer_Binary_LoadedBIR.BDB != null)
                {
                    var bdbNode = Viewer_Binary_CreateTreeNode(_viewer_Binary_LoadedBIR.BDB,
                        UI.BinaryTreeNodeItem.eNodeType.BiometricDataBlock);
                    tempRoots.Add(new FileViewer.ViewModels.BinaryNodeViewModel(bdbNode));
                }

                if (_viewer_Binary_LoadedBIR.SB != null)
                {
                    var sbNode = Viewer_Binary_CreateTreeNode(_viewer_Binary_LoadedBIR.SB,
                        UI.BinaryTreeNodeItem.eNodeType.SecurityBlock);
                    tempRoots.Add(new FileViewer.ViewModels.BinaryNodeViewModel(sbNode));
                }

                return tempRoots;
            }
        }, cancellationToken).ConfigureAwait(true);

        // Update UI on dispatcher thread
        await Dispatcher.InvokeAsync(() =>
        {
            // The tree is built on a worker thread, but ItemsSource is assigned on the dispatcher
            // at Background priority.
            Tree_Editor_Binary_Structure.ItemsSource = rootNodes;
        }, DispatcherPriority.Background, cancellationToken);

        _viewer_Binary_Managers.StatusManager?.SetSuccess("Tree view built");
    }

    private (System.Collections.IEnumerable? DataSource, string DisplayName) Viewer_Binary_PrepareDataSource(
        UI.BinaryTreeNodeItem selectedNode)
    {
        // Chooses what the field grid shows for the selected node; the work is done by the
        // managers' data-source strategy.
        return _viewer_Binary_Managers!.DataSourceStrategy!.PrepareDataSource(selectedNode);
    }

    /// <summary>
    /// Rebuilds the hex view from the parsed fields rather than the original file, so changes a
    /// test makes to field data become visible.
    /// </summary>
    private void Viewer_Binary_RefreshHexEditor()
    {
        if (_viewer_Binary_LoadedBIR == null || _viewer_Binary_HexEditorStream == null)
        {
            return;
        }

        try
        {
            // A disposed MemoryStream reports CanRead as false, so this catches a stream already
            // released elsewhere.
            if (!_viewer_Binary_HexEditorStream.CanRead)
            {
                return; // Stream is disposed, abort
            }

            // Rebuild data
            var allFields = _viewer_Binary_LoadedBIR.GetAllFields;
            // Field bytes are joined in GetAllFields order and fields with null Data are skipped.
            // For example, fields of 4 bytes, null and 2 bytes give a 6-byte buffer.
            var dataList = new List<byte>();

            foreach (var field in allFields)
            {
                if (field.Data != null)
                {
                    dataList.AddRange(field.Data);
                }
            }

            var updatedData = dataList.ToArray();

            // Store position
            var position = Hex_Editor_Binary_RawData.SelectionStart;
            // The selection is saved before the stream is swapped and reapplied after.
            var selLength = Hex_Editor_Binary_RawData.SelectionLength;

            // Dispose old stream
            _viewer_Binary_HexEditorStream?.Dispose();
            _viewer_Binary_HexEditorStream = new MemoryStream(updatedData);
            Hex_Editor_Binary_RawData.Stream = _viewer_Binary_HexEditorStream;

            // The selection is restored only if its start is still inside the rebuilt data. A
            // start of 10 with a new length of 8 is dropped.
            if (position < updatedData.Length)
            {
                Hex_Editor_Binary_RawData.SetPosition(position, selLength);
            }
        }
        catch (ObjectDisposedException)
        {
            // Clearing the field makes later calls stop at the null check at the top.
            _viewer_Binary_HexEditorStream?.Dispose();
            _viewer_Binary_HexEditorStream = null;
        }
        catch
        {
            // Ignore other exceptions
        }
    }

    /// <summary>
    /// The bytes are rebuilt before the dialog opens, so cancelling the dialog simply discards
    /// them.
    /// </summary>
    private void Viewer_Binary_SaveFile()
    {
        if (_viewer_Binary_LoadedBIR == null)
        {
            return;
        }

        // The saved file is built the same way as the hex view: every field's bytes joined in
        // GetAllFields order, skipping fields with no data.
        var allFields = _viewer_Binary_LoadedBIR.GetAllFields;
        var dataList = new List<byte>();
        foreach (var field in allFields)
        {
            if (field.Data != null)
            {
                dataList.AddRange(field.Data);
            }
        }

        var updatedData = dataList.ToArray();

        var saveFileDialog = FileDialogs.SaveFileDialog(".bin",
            "Binary/Data Files (*.bin;*.dat)|*.bin;*.dat|All Files (*.*)|*.*");
        if (!string.IsNullOrEmpty(_viewer_Binary_LoadedBIR.FileUnderTestPath))
        {
            // The dialog suggests the loaded file's name. The record's FileUnderTestPath itself is
            // not changed by saving.
            saveFileDialog.FileName = Path.GetFileName(_viewer_Binary_LoadedBIR.FileUnderTestPath);
        }

        if (saveFileDialog.ShowDialog() != true)
        {
            return;
        }

        // FileMode.Create replaces any existing file, so an existing file of that name is
        // overwritten.
        var fs = new FileStream(saveFileDialog.FileName, FileMode.Create);
        fs.Write(updatedData, 0, updatedData.Length);
        fs.Close();

        // The path box then shows the file just saved, not the file that was loaded.
        Txt_Editor_Binary_Path.Text = saveFileDialog.FileName;
        _viewer_Binary_Managers!.StatusManager?.SetFileSaved();
    }

    /// <summary>
    /// Runs the record's test through the shared test executor, then refreshes the field count, hex
    /// view and tree and writes the summary. While a test runs, the cancellation token field is
    /// non-null, and it is reset to null when the run ends.
    /// </summary>
    private async void Viewer_Binary_TestFile(bool reload = false)
    {
        // A token that exists marks a running test, including a cancelled one still unwinding. A
        // null token lets a new test start.
        if (_viewer_Binary_Test_CancelToken != null)
        {
            Library.UI.WarnUser(@"Test In Progress", @"A test is already running. Please wait for it to complete.");
            return;
        }

        // Issues cached from an earlier test are cleared, so results from the new run are not
        // mixed with old ones.
        _viewer_Binary_Managers!.IssueCacheManager!.ClearCache();

        // Create new cancellation token
        _viewer_Binary_Test_CancelToken?.Dispose();
        // The token is created before the test, so a second call made while this test runs is
        // turned away.
        _viewer_Binary_Test_CancelToken = new CancellationTokenSource();

        await ViewerUtilities.ExecuteTestAsync(
            testAction: async () =>
            {
                // Task.Run only uses the token to skip starting if it is already cancelled; Test
                // itself is not given the token.
                await Task.Run(() => _viewer_Binary_LoadedBIR!.Test(), _viewer_Binary_Test_CancelToken!.Token).ConfigureAwait(true);

                await Dispatcher.InvokeAsync(() =>
                {
                    // The field count is read again, because testing can change the fields.
                    Txt_Editor_Binary_FieldCount!.Text = _viewer_Binary_LoadedBIR.GetAllFields.Count.ToString();

                    // Rebuild data for hexedit
                    Viewer_Binary_RefreshHexEditor();

                    // Cached grid sources are dropped, so the grid is rebuilt from the tested
                    // fields on the next selection.
                    _viewer_Binary_DataSourceCache.Clear();
                });
            },

            populateTreeView: () => Viewer_Binary_PopulateTreeViewAsync(),

            generateSummary: () => Viewer_Binary_PopulateEditViewSummaryAndResultAsync(),

            treeStateManager: _viewer_Binary_Managers.TreeStateManager,

            pathGenerator: node => Viewer_Binary_GetNodePath(node),
            nodeFinder: path => Viewer_Binary_GetBIRNodeByPath(path),
            childrenGetter: (vm) => vm.Children,

            statusManager: _viewer_Binary_Managers.StatusManager,
            buttonStateCoordinator: _viewer_Binary_Managers.ButtonStateCoordinator,

            overallResultTextBox: Txt_Editor_Binary_OverallResult,
            summaryTextBox: TxtEd_Editor_Binary_Summary,

            cancellationToken: _viewer_Binary_Test_CancelToken.Token).ConfigureAwait(true);

        // The token is disposed and cleared after the executor returns, which lets the next test
        // start.
        _viewer_Binary_Managers!.StatusManager?.SetFinishedTesting();
        _viewer_Binary_Test_CancelToken?.Dispose();
        _viewer_Binary_Test_CancelToken = null;
    }

    /// <summary>
    /// Shows one highlighted range at a time, from startIdx for length bytes; earlier blocks are
    /// removed first.
    /// </summary>
    private void Viewer_Binary_UpdateHexEditorHighlight(long startIdx, long length)
    {
        // This check covers both a null stream and a disposed one.
        if (_viewer_Binary_HexEditorStream?.CanRead != true)
        {
            return;
        }

        Hex_Editor_Binary_RawData.CustomBackgroundBlockItems.Clear();
        Hex_Editor_Binary_RawData.CustomBackgroundBlockItems.Add(
            new WpfHexaEditor.Core.CustomBackgroundBlock(startIdx, length, Brushes.Yellow));
        // Select the text range to highlight it
        Hex_Editor_Binary_RawData.SetPosition(startIdx, length);
        // The view is refreshed so the new block and the new selection are drawn.
        Hex_Editor_Binary_RawData.RefreshView(false, true);
    }

    #endregion

    #region Private Viewer - Xml

    // Collects all elements in tree hierarchy
    private static void Viewer_Xml_CollectAllElements(XML.Classes.Element? element, System.Collections.Generic.List<XML.Classes.Element> result)
    {
        // Adds elements depth-first with each parent before its children, in the order of each
        // Elements list.
        if (element == null)
        {
            return;
        }

        result.Add(element);
        if (element.Elements == null)
        {
            return;
        }

        foreach (var child in element.Elements)
        {
            Viewer_Xml_CollectAllElements(child, result);
        }
    }

    /// <summary>
    /// Maps each line number to one result for elements whose own result is neither Pass nor None.
    /// Fail replaces what is stored for a line; any other result only fills a line that is still
    /// empty.
    /// </summary>
    private static void Viewer_Xml_CollectIssueLineNumbers(XML.Classes.Element? element,
        System.Collections.Generic.Dictionary<int, eOverallResult> issueLines)
    {
        if (element == null)
        {
            return;
        }

        // Check if node has issues
        if (element.OverallResultThisOnly != eOverallResult.Pass &&
            element.OverallResultThisOnly != eOverallResult.None)
        {
            var lineNumber = element.GetLineNumber();
            // A null line number gives false here, so elements with no line, or a line of zero or
            // less, are skipped.
            if (lineNumber > 0)
            {
                // Store highest priority result
                if (issueLines.TryGetValue(lineNumber.Value, out var existing))
                {
                    // If a line already holds Fail and a later element there has another result,
                    // the line stays Fail.
                    if (element.OverallResultThisOnly == eOverallResult.Fail)
                    {
                        issueLines[lineNumber.Value] = eOverallResult.Fail;
                    }
                }
                else
                {
                    issueLines[lineNumber.Value] = element.OverallResultThisOnly;
                }
            }
        }

        // Recurse
        if (element.Elements == null)
        {
            return;
        }

        foreach (var child in element.Elements)
        {
            Viewer_Xml_CollectIssueLineNumbers(child, issueLines);
        }
    }

    // Find element at target line
    private static XML.Classes.Element? Viewer_Xml_FindElementAtLine(XML.Classes.Element? element, int targetLine)
    {
        if (element == null)
        {
            return null;
        }

        // Collect all elements
        System.Collections.Generic.List<XML.Classes.Element> allElements = [];
        Viewer_Xml_CollectAllElements(element, allElements);

        // Find exact match first
        var exactMatch = allElements.FirstOrDefault(e => e.GetLineNumber() == targetLine);
        if (exactMatch != null)
        {
            return exactMatch;
        }

        // If no exact match, find closest preceding element
        return allElements
            .Where(e => e.GetLineNumber() <= targetLine)
            .OrderByDescending(e => e.GetLineNumber())
            .FirstOrDefault();
    }

    // Helper for images
    private static BitmapSource? Viewer_Xml_FindImageInHierarchy(XmlNodeViewModel? viewModel)
    {
        // Walks Parent links to the nearest node with HasImage and returns its FormattedImage, or
        // null when none is found.
        var ancestorWithImage = TreeViewUtilities.FindAncestorWithImage(viewModel, vm => vm.HasImage, vm => vm.Parent);
        return ancestorWithImage?.FormattedImage;
    }

    // XML Events

    private async void OnViewer_Xml_CollapseAllClick(object sender, RoutedEventArgs e)
    {
        await _viewer_Xml_Managers!.EventCoordinator!.HandleCollapseAllAsync();
    }


    private async void OnViewer_Xml_ContentsMouseUp(object sender, MouseButtonEventArgs e)
    {
        // Only left-button releases are handled, and clicks that arrive while a click navigation
        // is still running are ignored.
        if (e.ChangedButton != MouseButton.Left || _viewer_Xml_IsNavigatingFromClick)
        {
            return;
        }

        // Shift-clicks are left alone, so they can extend a text selection without jumping in the
        // tree.
        if (Keyboard.Modifiers.HasFlag(ModifierKeys.Shift))
        {
            return;
        }

        try
        {
            // The flag is set before the await, so mouse-ups during navigation are ignored; the
            // finally block resets it even when navigation throws.
            _viewer_Xml_IsNavigatingFromClick = true;

            var clickLine = TxtEd_Explorer_Xml_Contents.TextArea.Caret.Line;
            // The caret line is read first, then the selection is cleared before navigating to the
            // element on that line.
            TxtEd_Explorer_Xml_Contents.TextArea.ClearSelection();

            await Viewer_Xml_NavigateToElementAtLineAsync(clickLine);
        }
        finally
        {
            _viewer_Xml_IsNavigatingFromClick = false;
        }
    }

    private void OnViewer_Xml_DragEnter(object sender, DragEventArgs e)
    {
        _viewer_Xml_Managers!.EventCoordinator!.HandleDragEnter(sender, e);
    }

    private void OnViewer_Xml_DragOver(object sender, DragEventArgs e)
    {
        _viewer_Xml_Managers!.EventCoordinator!.HandleDragOver(sender, e);
    }

    private void OnViewer_Xml_Drop(object sender, DragEventArgs e)
    {
        _viewer_Xml_Managers!.EventCoordinator!.HandleDrop(sender, e, @"This does not appear to be a valid XML file.");
    }

    private async void OnViewer_Xml_ExpandAllClick(object sender, RoutedEventArgs e)
    {
        await _viewer_Xml_Managers!.EventCoordinator!.HandleExpandAllAsync().ConfigureAwait(true);
    }

    private async void OnViewer_Xml_ExpandIssuesClick(object sender, RoutedEventArgs e)
    {
        await _viewer_Xml_Managers!.EventCoordinator!.HandleExpandIssuesAsync().ConfigureAwait(true);
    }

    private async void OnViewer_Xml_GenerateReportClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // With no tester object there is nothing to report, and the click does nothing.
            if (_viewer_Xml_CtsTester == null)
            {
                return;
            }

            var html = _viewer_Xml_CtsTester.ToHtml();
            await _viewer_Xml_FileOps!.GenerateTestReportAsync(html, true).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            FileUtilities.ShowErrorMessage(@"generating XML report", ex);
        }
    }

    private async void OnViewer_Xml_NextIssueClick(object sender, RoutedEventArgs e)
    {
        // The node list is passed as a function, so the coordinator gets the current nodes when it
        // runs.
        await _viewer_Xml_Managers!.EventCoordinator!.HandleNextIssueAsync(() => _viewer_Xml_Managers.NavigationService.GetAllNodesInOrder(), default).ConfigureAwait(true);
    }

    private void OnViewer_Xml_OpenClick(object sender, RoutedEventArgs e)
    {
        // Without a selected XML data format no file dialog opens, and the user is sent to the
        // Options tab.
        if (Controller.Controller_Selected_XmlDataFormat == null)
        {
            Library.UI.WarnUser(@"Unable to Parse",
                "There is no XML Testing Module Selected. Please select one in the Options window.");
            Main_ChangeTab(eBioCtsTab.Options);
            return;
        }

        var filePath =
            FileUtilities.ShowOpenFileDialog(".xml", "XML Files (*.xml)|*.xml|All Files (*.*)|*.*", "Open XML File");
        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        try
        {
            Viewer_Xml_LoadFile(filePath);
            // The report button is disabled after the load call returns.
            Btn_Explorer_Xml_GenerateReport.IsEnabled = false;
        }
        catch (Exception ex)
        {
            FileUtilities.ShowErrorMessage(@"loading XML file", ex);
        }
    }

    private async void OnViewer_Xml_PreviousIssueClick(object sender, RoutedEventArgs e)
    {
        // Works like the next-issue handler, moving backwards over the same ordered node list.
        await _viewer_Xml_Managers!.EventCoordinator!.HandlePreviousIssueAsync(() => _viewer_Xml_Managers.NavigationService.GetAllNodesInOrder(), default).ConfigureAwait(true);
    }


    #endregion
}
