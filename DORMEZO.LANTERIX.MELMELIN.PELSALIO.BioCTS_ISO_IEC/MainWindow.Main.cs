/*
 * Sets up the main window and holds its shared helpers. The constructor wires up batch runners,
 * viewers, options, status bars and editor decorations in a fixed order. Small members map the
 * selected tab to the editor the search window should read, report whether any format is selected
 * on the controller, and close the search window together with the main window. The tab-to-editor
 * mapping here covers the same three tabs as the check made before a search starts, so a search
 * window is never created over a null editor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Structs;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter;
using ICSharpCode.AvalonEdit;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow
    {
        // Binary: DataSource Caching (lazy by table index)
        private readonly Dictionary<object, IEnumerable> _viewer_Binary_DataSourceCache = [];

        #region Construction & Initialization

        public MainWindow()
        {
            // This must run first, because the named controls used by every later step are only
            // set once the markup has been loaded.
            InitializeComponent();

            Main_InitializeBatches();
            Main_InitializeViewers();

            Options_Initialize();

            // This runs after option setup, so the version and format labels are filled from
            // options that are already initialized.
            Main_SetupStatusBars();

            // Initialize and register background renderers
            _main_highlighter = new HighlightCurrentLineBackgroundRenderer(TxtEd_Explorer_Xml_Contents);

            // Initialize result line colorizers (highlight PASS/FAIL lines)
            Main_ApplyResultHighlighting(TxtEd_BatchRunner_Binary_Output);
            Main_ApplyResultHighlighting(TxtEd_BatchRunner_Xml_Output);
        }

        #endregion

        /// <summary>
        /// Returns null for any tab other than the three listed. Main_StartSearch only reads this
        /// after Main_CanSearch accepts the same three tabs, so the two switches must stay in step.
        /// </summary>
        private ICSharpCode.AvalonEdit.TextEditor Main_DetermineCurrentTextToSearch
        {
            get
            {
                return Tab_Main_Control.SelectedIndex switch
                {
                    (int)eBioCtsTab.BinaryBatch => TxtEd_BatchRunner_Binary_Output,
                    (int)eBioCtsTab.XmlBatch => TxtEd_BatchRunner_Xml_Output,
                    (int)eBioCtsTab.XmlFileConverter => TxtEd_Converter_Xml_Output,
                    _ => null,
                };
            }
        }

        #region Private Helpers

        protected override void OnClosed(EventArgs e)
        {
            // Closing the search window also fires its Closed handler, which clears the field. The
            // explicit null keeps the field cleared even when no window was open.
            _main_Search?.Close();
            _main_Search = null;

            base.OnClosed(e);
        }

        #endregion

        #region Form Format Checkers

        private static bool Main_AnyBinaryFormatSelected()
        {
            // True as soon as any one of the three controller flags is set; for example, a patron
            // selected on its own still counts as a binary format.
            return Controller.Controller_SecurityBlockSelected || Controller.Controller_PatronSelected || Controller.Controller_DataFormatSelected;
        }

        private static bool Main_AnyXmlFileConverterFormatSelected()
        {
            return Controller.Controller_XmlFileConverterDataFormatSelected;
        }

        private static bool Main_AnyXmlFormatSelected()
        {
            return Controller.Controller_XmlDataFormatSelected;
        }

        #endregion

        #region Result Line Highlighting

        /// <summary>
        /// Applies result line highlighting to TextEditor output.
        /// </summary>
        /// <param name="editor">The TextEditor to apply highlighting to.</param>
        private static void Main_ApplyResultHighlighting(TextEditor editor)
        {
            // A null editor is skipped silently instead of failing window construction.
            if (editor == null)
            {
                return;
            }

            new ResultLineColorizer(editor);
        }

        #endregion

        #region Helper Methods

        private static string Main_GetVersion()
        {
            // Reads the version of the process's entry assembly, which may differ from the
            // assembly containing this window.
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Calculates batch metrics for any batch type.
        /// Uses BatchMetricsHelper to extract appropriate test and assertion counts.
        /// </summary>
        /// <typeparam name="T">The batch runner type.</typeparam>
        /// <param name="batch">The batch to calculate metrics for.</param>
        /// <returns>Batch metrics containing test and assertion counts.</returns>
        private BatchTestMetrics CalculateBatchMetrics<T>(BatchRunner_Generic<T> batch) where T : class
        {
            return BatchMetricsHelper.CalculateMetrics(batch);
        }

        #endregion
    }
}
