using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;
using Microsoft.Win32;
using System.Windows.Media.Imaging;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.Strategies;
using ICSharpCode.AvalonEdit.Folding;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    #region XML Methods - event handlers

    private async void OnViewer_Xml_TreeViewSelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // The tree's current selection is read here rather than e.NewValue; anything that is not
        // an XmlNodeViewModel, including null after the tree is cleared, is ignored.
        var selectedItem = Tree_Explorer_Xml_Structure.SelectedItem;
        if (selectedItem is not XmlNodeViewModel vm)
        {
            return;
        }

        try
        {
            // Use the generic tree view selection handler for complete functionality
            await TreeViewUtilities.HandleSelectionAsync(
                vm,
                Dg_Explorer_Xml_ElementDetails,
                _viewer_Xml_Managers.ImageDisplayManager,
                vm => Viewer_Xml_GetElementDetailsDataSource(vm.Element),
                vm => {
                    // The image search runs synchronously and is wrapped in a completed task to
                    // fit the async callback; zoom is set up only when an image is found.
                    var imageSource = Viewer_Xml_FindImageInHierarchy(vm);
                    if (imageSource != null)
                    {
                        Viewer_Xml_InitializeImageZoom(imageSource);
                    }
                    return Task.FromResult(imageSource);
                });

            // Handle line navigation and highlighting
            if (vm?.Element != null && vm.Element.GetLineNumber() is var lineNumber && lineNumber.HasValue)
            {
                Viewer_Xml_ScrollToLine(lineNumber.Value);
            }

            // Handle post-processing on UI thread
            await Dispatcher.InvokeAsync(() =>
            {
                // Expand first result after data is set
                // Skip this for ContainerElements (like CONTAINER) since they don't have Results
                if (vm.Element is not ContainerElement && vm.Element.Results?.Count > 0)
                {
                    // UpdateLayout forces the grid to create its row containers now; without it
                    // ContainerFromItem can return null for the first row and its details would
                    // stay collapsed.
                    Dg_Explorer_Xml_ElementDetails.UpdateLayout();
                    if (Dg_Explorer_Xml_ElementDetails.Items.Count > 0)
                    {
                        var firstItem = Dg_Explorer_Xml_ElementDetails.Items[0];
                        if (Dg_Explorer_Xml_ElementDetails.ItemContainerGenerator
                            .ContainerFromItem(firstItem) is DataGridRow firstRow)
                        {
                            firstRow.DetailsVisibility = Visibility.Visible;
                        }
                    }
                }
            });
        }
        catch (Exception ex)
        {
            // Any failure while filling details, the image, scrolling or expanding is reported to
            // the user instead of escaping the async void handler, where it would crash the
            // application.
            Library.UI.WarnUser("Display Error", $"Error displaying element details: {ex.Message}");
        }
    }
    #endregion XML Methods - event handlers

    #region XML Methods - private
    /// <summary>
    /// Clears the XML view.
    /// </summary>
    private void Viewer_Xml_Clear()
    {
        _viewer_Xml_Managers.ClearService.ClearAll();
    }

    /// <summary>
    /// Gets element details data source using the delegated strategy.
    /// </summary>
    private IEnumerable Viewer_Xml_GetElementDetailsDataSource(Element element)
    {
        return _viewer_Xml_Managers.DataSourceStrategy.PrepareDataSource(element).Item1;
    }

    /// <summary>
    /// Highlights lines with issues based on the XML data.
    /// </summary>
    private void Viewer_Xml_HighlightIssueLines()
    {
        // With no loaded tester that is also an Element, nothing is highlighted and the existing
        // issue lines stay as they were.
        if (_viewer_Xml_CtsTester is not Element ctsElement)
        {
            return;
        }

        // Find all elements with issues and collect line numbers
        var issueLines = new Dictionary<int, eOverallResult>();
        Viewer_Xml_CollectIssueLineNumbers(ctsElement, issueLines);

        // Set the issue lines collection
        _viewer_Xml_IssueLineTransformer?.SetIssueLines(issueLines);

        // Redraw the text view
        TxtEd_Explorer_Xml_Contents.TextArea.TextView.Redraw();

        // Update icon margin
        _viewer_Xml_IssueIconMargin?.SetIssueLines(issueLines);
    }

    /// <summary>
    /// Highlights a specific line in the text editor.
    /// </summary>
    /// <param name="lineNumber">The line number to highlight.</param>
    private void Viewer_Xml_HighlightLine(int lineNumber)
    {
        _main_highlighter.SetHighlightedLine(lineNumber);
    }


    /// <summary>
    /// Initializes image zoom for the loaded image.
    /// </summary>
    private void Viewer_Xml_InitializeImageZoom(BitmapSource imageSource)
    {
        // Initialize zoom manager when image is loaded
        _viewer_Xml_Managers.ImageZoomManager?.InitializeZoom(imageSource);
    }


    /// <summary>
    /// Initializes the settings and configuration for the XML file viewer.
    /// </summary>
    private void Viewer_Xml_InitializeSettings()
    {
        // Create button state configuration
        var buttonConfig = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations.FileUtilities.ButtonStateConfig
        {
            OpenButton = Btn_Explorer_Xml_Open,
            SaveButton = null,
            TestButton = null,
            ReloadButton = null,
            GenerateReportButton = Btn_Explorer_Xml_GenerateReport,
            ExpandAllButton = Btn_Explorer_Xml_ExpandAll,
            CollapseAllButton = Btn_Explorer_Xml_CollapseAll,
            ExpandIssuesButton = Btn_Explorer_Xml_ExpandIssues,
            PreviousIssueButton = Btn_Explorer_Xml_PreviousIssue,
            NextIssueButton = Btn_Explorer_Xml_NextIssue
        };

        // Initialize the Xml_based viewer using the builder pattern
        var result = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services.ViewerInitializationBuilder<XmlNodeViewModel, Element, IXmlDataFormat>()
            .WithUIControls(
                Tree_Explorer_Xml_Structure,
                Img_Explorer_Xml_Preview,
                Scrl_Explorer_Xml_Image,
                Lbl_Explorer_Xml_Status,
                Dg_Explorer_Xml_ElementDetails,
                TxtEd_Explorer_Xml_Summary,
                Dispatcher,
                Txt_Explorer_Xml_Path,
                Txt_Explorer_Xml_Size,
                Txt_Explorer_Xml_ElementCount,
                Txt_Explorer_Xml_OverallResult)
            .WithButtons(buttonConfig)
            .WithNavigation(vm => vm.Element, vm => vm.Parent, vm => vm.Children, element => element.GetRootName(),
                element => element.OverallResultThisOnly != eOverallResult.Pass && element.OverallResultThisOnly != eOverallResult.None)
            .WithDataSource(new XmlDataSourceStrategy())
            .WithFileOperations(
                async filePath => await Task.Run(() => Viewer_Xml_LoadFileAsNew(filePath)),
                async () => await Task.Run(() => Viewer_Xml_ProcessFile()),
                Viewer_Xml_SaveFile,
                () => Txt_Explorer_Xml_Path.Text
            )
            .WithEventHandling(
                filePath => Main_AnyXmlFormatSelected() && DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.FileIO.FileIsXml(filePath, throwException: false),
                Viewer_Xml_LoadFile,
                () => Main_ChangeTab(Enumerations.eBioCtsTab.Options)
            )
            .WithDataGridBehavior(
                shouldShowRowDetails: item =>
                    item is ElementProperty prop && prop.IsContainer ||
                    DataGridHelpers.PropertyIsOneOf(item, "Value", "Data is too long to display."),
                validateEdit: (item, newValue) => !string.IsNullOrWhiteSpace(newValue),
                shouldPreventEdit: item => item is ElementProperty prop && prop.Results?.Count > 0)
            .WithClearCallback(() =>
            {
                // Issue markers are cleared along with the text; clearing the undo stack stops
                // undo from bringing back the previous file's content.
                _viewer_Xml_IssueIconMargin?.ClearIssueLines();
                _viewer_Xml_IssueLineTransformer?.ClearIssueLines();
                if (TxtEd_Explorer_Xml_Contents != null)
                {
                    TxtEd_Explorer_Xml_Contents.Text = string.Empty;
                    TxtEd_Explorer_Xml_Contents.Document?.UndoStack?.ClearAll();
                }
            })
            .WithAdditionalSetup(Viewer_Xml_SetupEditorFeatures)
            .Build();

        // Extract the components we need
        _viewer_Xml_Managers = result.Managers;
        _viewer_Xml_FileOps = result.FileOperations;
    }

    /// <summary>
    /// Loads an XML file and displays it in the text editor with optional formatting.
    /// </summary>
    /// <param name="filePath">The path of the XML file to load.</param>
    private void Viewer_Xml_LoadFile(string filePath)
    {
        // Stop monitoring the old file
        _viewer_Xml_Managers.FileChangeMonitor?.StopMonitoring();

        Action clearAction = () =>
        {
            // Additional clearing specific to XML viewer
            Tree_Explorer_Xml_Structure.ItemsSource = null;
            Dg_Explorer_Xml_ElementDetails.ItemsSource = null;
            Img_Explorer_Xml_Preview.Source = null;
        };
        ViewerUtilities.LoadViewerFile(
            filePath,
            clearAction,
            () => DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations.FileUtilities.ClearFileMetadataUI(
                Txt_Explorer_Xml_Path, Txt_Explorer_Xml_Size, Txt_Explorer_Xml_ElementCount, Txt_Explorer_Xml_OverallResult),
            TxtEd_Explorer_Xml_Summary,
            Txt_Explorer_Xml_Path,
            Txt_Explorer_Xml_Size,
            path => 
            {
                // Store schema path, data format and file path
                _viewer_Xml_SchemaPath = Controller.Controller_GetSchemaFolder();
                // The tester is the format currently selected in the controller, captured at load
                // time; a later change of selection does not affect this file until it is loaded
                // again.
                _viewer_Xml_CtsTester = Controller.Controller_Selected_XmlDataFormat;
                _viewer_Xml_FileUnderTestPath = path;
            },
            () =>
            {
                // XML uses no additional settings
            },
            null,
            () => Viewer_Xml_TestFileAsync(),
            _viewer_Xml_Managers.StatusManager,
            Btn_Explorer_Xml_ExpandAll,
            Btn_Explorer_Xml_CollapseAll);

        // Load XML content into text editor for display/editing
        if (File.Exists(filePath))
        {
            try
            {
                // Check formatting of the XML file
                var searcher = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML.Xml_Searcher(filePath);
                var analysis = searcher.AnalyzeXmlFormatting();

                // When the file is not well formatted the editor shows the normalized string, so
                // its line numbers can differ from the file on disk; the element line numbers used
                // for highlighting and navigation then refer to the shown text only if the
                // normalized text keeps the same lines.
                if (!analysis.IsWellFormatted)
                {
                    // Show the normalized XML
                    TxtEd_Explorer_Xml_Contents.Text = searcher.GetNormalizedXmlString();
                    _viewer_Xml_Managers.StatusManager?.SetWarning($"XML reformatted for display: {analysis.Reason} (original file unchanged)");
                }
                else
                {
                    // Only a well formatted file is shown exactly as read from disk.
                    TxtEd_Explorer_Xml_Contents.Text = File.ReadAllText(filePath);
                    _viewer_Xml_Managers.StatusManager?.SetMessage("XML is well formatted");
                }

                TxtEd_Explorer_Xml_Contents.SyntaxHighlighting = HighlightingManager.Instance.GetDefinition("XML");
                TxtEd_Explorer_Xml_Contents.ScrollToHome();
                TxtEd_Explorer_Xml_Contents.Select(0, 0);
                // A line highlight left from the previous file is removed before the new text is
                // shown.
                _main_highlighter?.ClearHighlight();

                // Clear issue line highlighting when loading new file
                _viewer_Xml_IssueLineTransformer?.ClearIssueLines();
                _viewer_Xml_IssueIconMargin?.ClearIssueLines();
                TxtEd_Explorer_Xml_Contents.TextArea.TextView.Redraw();

                // Update folding after loading new content
                if (_viewer_Xml_FoldingManager != null && _viewer_Xml_FoldingStrategy != null)
                {
                    // Folds are rebuilt from the new document, since those of the old text no
                    // longer match.
                    _viewer_Xml_FoldingStrategy.UpdateFoldings(_viewer_Xml_FoldingManager, TxtEd_Explorer_Xml_Contents.Document);
                }

                // Start monitoring the new file
                _viewer_Xml_Managers.FileChangeMonitor?.StartMonitoring(filePath);
            }
            catch (Exception ex)
            {
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations.FileUtilities.ShowErrorMessage("loading and formatting XML file", ex);
                _viewer_Xml_Managers.StatusManager?.SetError($"Error loading file: {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Loads an XML file as a new instance (background operation).
    /// </summary>
    /// <param name="path">File path for the XML.</param>
    private void Viewer_Xml_LoadFileAsNew(string path)
    {
        // A missing file is skipped without an error, and the earlier schema path, tester and file
        // path are kept.
        if (!File.Exists(path))
        {
            return;
        }

        // Store schema path, data format and file path
        _viewer_Xml_SchemaPath = Controller.Controller_GetSchemaFolder();
        _viewer_Xml_CtsTester = Controller.Controller_Selected_XmlDataFormat;
        _viewer_Xml_FileUnderTestPath = path;

        // Update UI on main thread
        Dispatcher.Invoke(() =>
        {
            Txt_Explorer_Xml_Path.Text = path;
            Txt_Explorer_Xml_Size.Text = $"{new FileInfo(path).Length} bytes";
        });
    }

    /// <summary>
    /// Navigates to and selects the element that contains the specified line number.
    /// Uses minimal expansion for better performance.
    /// </summary>
    /// <param name="lineNumber">The line number to find the containing element for.</param>
    private async Task Viewer_Xml_NavigateToElementAtLineAsync(int lineNumber)
    {
        // Navigation needs a processed tester that is also an Element; otherwise nothing happens.
        if (_viewer_Xml_CtsTester is not Element rootElement)
        {
            return;
        }

        try
        {
            // Find the deepest element that contains this line
            var targetElement = Viewer_Xml_FindElementAtLine(rootElement, lineNumber);

            if (targetElement != null)
            {
                await Viewer_Xml_NavigateToElementWithMinimalExpansionAsync(targetElement);
            }
        }
        catch (Exception)
        {
            // Don't crash the UI
        }
    }

    /// <summary>
    /// Navigates to a specific element using minimal expansion (background operation).
    /// Only expands the ancestors needed to reach the target element.
    /// </summary>
    /// <param name="targetElement">The element to navigate to.</param>
    private async Task Viewer_Xml_NavigateToElementWithMinimalExpansionAsync(Element targetElement)
    {
        await TreeViewUtilities.NavigateToNodeWithMinimalExpansionAsync<XmlNodeViewModel, Element>(
            Tree_Explorer_Xml_Structure,
            targetElement,
            (rootViewModels, element) => TreeViewUtilities.FindViewModelForNode(
                rootViewModels, element, vm => vm.Element, vm => vm.Children),
            vm => vm.Parent,
            _viewer_Xml_Managers.StatusManager,
            Dispatcher);
    }

    /// <summary>
    /// Populates the TreeView with the XML structure.
    /// </summary>
    private void Viewer_Xml_PopulateTreeView()
    {
        // Clear existing items
        if (_viewer_Xml_CtsTester is not Element rootElement)
        {
            Tree_Explorer_Xml_Structure.ItemsSource = null;
            return;
        }

        // The root view model has no parent, which ends upward navigation through vm.Parent.
        var rootViewModel = new XmlNodeViewModel(rootElement, null);
        Tree_Explorer_Xml_Structure.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<XmlNodeViewModel> { rootViewModel };

        // Update element count asynchronously after TreeView is populated
        Viewer_Xml_UpdateElementCountAsync();
    }

    /// <summary>
    /// Processes the XML file with the testing registry.
    /// </summary>
    private void Viewer_Xml_ProcessFile()
    {
        // Testing needs both a tester and a file path; without either it returns with nothing
        // processed.
        if (_viewer_Xml_CtsTester == null || string.IsNullOrEmpty(_viewer_Xml_FileUnderTestPath))
        {
            return;
        }

        try
        {
            // The schema path is set in the same places as the tester, so it is expected to be
            // present here. Processing errors are passed on to the caller.
            _viewer_Xml_CtsTester.Process(_viewer_Xml_SchemaPath!, _viewer_Xml_FileUnderTestPath);
        }
        catch
        {
            // Processing errors are passed on so a failed test is not shown as a result
            throw;
        }
    }

    /// <summary>
    /// Saves the XML file to the specified path.
    /// </summary>
    /// <param name="filePath">The path to save the file to.</param>
    private void Viewer_Xml_SaveFile(string filePath)
    {
        if (_viewer_Xml_CtsTester == null)
        {
            throw new InvalidOperationException("No XML data loaded to save.");
        }

        // Save the file
        File.Copy(_viewer_Xml_FileUnderTestPath!, filePath, overwrite: true);
    }


    /// <summary>
    /// Scrolls the text editor to a specific line and highlights it.
    /// </summary>
    /// <param name="lineNumber">The line number to scroll to and highlight.</param>
    private void Viewer_Xml_ScrollToLine(int lineNumber)
    {
        // AvalonEdit line numbers are 1-based, so 0, negative values and numbers past LineCount
        // are dropped before GetLineByNumber, which would throw on them; an element line number
        // that no longer matches the shown text is ignored here.
        if (lineNumber <= 0 || lineNumber > TxtEd_Explorer_Xml_Contents.Document.LineCount)
        {
            return;
        }

        var line = TxtEd_Explorer_Xml_Contents.Document.GetLineByNumber(lineNumber);
        // Position at beginning of line for clean highlighting
        TxtEd_Explorer_Xml_Contents.CaretOffset = line.Offset;
        TxtEd_Explorer_Xml_Contents.ScrollToLine(lineNumber);
        Viewer_Xml_HighlightLine(lineNumber);
    }
    #endregion XML Methods - private
}
