/*
 * Turns keyboard input on each main tab into button clicks, and holds the window's startup and
 * search helpers. Each per-tab handler compares the current modifiers exactly and picks a button
 * by key. It raises that button's Click event only if the button is enabled, and marks the key
 * handled either way, while keys it does not list pass on untouched. Search starts only on the
 * three tabs that have an output editor and reuses a single search window, which clears its own
 * field when closed. The init helpers fix the order in which batch settings, viewer settings and
 * status labels are set up.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels;
using System.Windows.Input;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow
    {
        #region Other Shortcut Handler Methods

        private void Main_BtnOpenLog_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The path is read from options on every click. If FileExplorer.OpenFile returns
            // false, the user is shown that path and told logs appear only after errors, and
            // nothing else happens.
            string logFilePath = Options_CurrentLogFilePath;

            // Open the log file using FileExplorer
            if (!FileExplorer.OpenFile(logFilePath))
            {
                // File doesn't exist yet
                Library.UI.AlertUser(
                    "Log File Not Found",
                    $"The log file does not exist yet:\n{logFilePath}\n\nLogs are created when errors occur."
                );
            }
        }

        private bool Main_CanSearch()
        {
            // Lists the same three tabs as Main_DetermineCurrentTextToSearch. Accepting a tab here
            // that has no editor there would hand a null editor to the search window.
            return Tab_Main_Control.SelectedIndex switch
            {
                (int)eBioCtsTab.BinaryBatch => true,
                (int)eBioCtsTab.XmlBatch => true,
                (int)eBioCtsTab.XmlFileConverter => true,
                _ => false,
            };
        }

        private void Main_ChangeTab(eBioCtsTab tab)
        {
            // Assumes each eBioCtsTab value equals that tab's index in Tab_Main_Control; no range
            // check is made.
            Tab_Main_Control.SelectedIndex = (int)tab;
        }

        private void Main_HandleBatchBinaryShortcuts(KeyEventArgs e)
        {
            // Modifiers are compared with ==, so Ctrl+Shift+F or Ctrl+Alt+O match neither branch
            // and stay unhandled.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                switch (e.Key)
                {
                    case Key.F:
                        // Raising ButtonBase.ClickEvent runs the same Click handlers as a mouse
                        // click, so the shortcut and the button always do the same thing. The
                        // IsEnabled check keeps a disabled button from acting.
                        if (Btn_BatchRunner_Binary_Search.IsEnabled)
                            Btn_BatchRunner_Binary_Search.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        // Handled is set even when the button is disabled, so the key is not
                        // passed on to other handlers while this tab is active.
                        e.Handled = true;
                        break;
                    case Key.O:
                        if (Btn_BatchRunner_Binary_Open.IsEnabled)
                            Btn_BatchRunner_Binary_Open.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.F5)
            {
                // F5 counts only with no modifiers; Shift+F5 or Ctrl+F5 is left unhandled.
                if (Btn_BatchRunner_Binary_Test.IsEnabled)
                    Btn_BatchRunner_Binary_Test.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));

                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same key map as the binary batch handler, except that F5 clicks the converter's
        /// Convert button instead of a test button.
        /// </summary>
        private void Main_HandleBatchXmlFileConverterShortcuts(KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                switch (e.Key)
                {
                    case Key.F:
                        if (Btn_Converter_Xml_Search.IsEnabled)
                            Btn_Converter_Xml_Search.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.O:
                        if (Btn_Converter_Xml_Open.IsEnabled)
                            Btn_Converter_Xml_Open.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.F5)
            {
                if (Btn_Converter_Xml_Convert.IsEnabled)
                    Btn_Converter_Xml_Convert.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));

                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same key map as the binary batch handler, aimed at the XML batch buttons.
        /// </summary>
        private void Main_HandleBatchXmlShortcuts(KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                switch (e.Key)
                {
                    case Key.F:
                        if (Btn_BatchRunner_Xml_Search.IsEnabled)
                            Btn_BatchRunner_Xml_Search.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.O:
                        if (Btn_BatchRunner_Xml_Open.IsEnabled)
                            Btn_BatchRunner_Xml_Open.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.F5)
            {
                if (Btn_BatchRunner_Xml_Test.IsEnabled)
                    Btn_BatchRunner_Xml_Test.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));

                e.Handled = true;
            }
        }

        /// <summary>
        /// Four exact modifier sets are handled: Ctrl+Shift, Ctrl, no modifiers, and Shift (for F8
        /// only). Any other combination is ignored.
        /// </summary>
        private void Main_HandleFileViewerBinaryShortcuts(KeyEventArgs e)
        {
            if (Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                switch (e.Key)
                {
                    case Key.E:
                        if (Btn_Editor_Binary_ExpandAll.IsEnabled)
                            Btn_Editor_Binary_ExpandAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.C:
                        if (Btn_Editor_Binary_CollapseAll.IsEnabled)
                            Btn_Editor_Binary_CollapseAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.I:
                        if (Btn_Editor_Binary_ExpandIssues.IsEnabled)
                            Btn_Editor_Binary_ExpandIssues.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                switch (e.Key)
                {
                    case Key.O:
                        if (Btn_Editor_Binary_Open.IsEnabled)
                            Btn_Editor_Binary_Open.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.S:
                        if (Btn_Editor_Binary_Save.IsEnabled)
                            Btn_Editor_Binary_Save.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    // Both the numeric keypad plus and the main-keyboard plus map to Expand All,
                    // so Ctrl with either key gives the same result.
                    case Key.Add or Key.OemPlus:
                        if (Btn_Editor_Binary_ExpandAll.IsEnabled)
                            Btn_Editor_Binary_ExpandAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.Subtract or Key.OemMinus:
                        if (Btn_Editor_Binary_CollapseAll.IsEnabled)
                            Btn_Editor_Binary_CollapseAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.None)
            {
                // With no modifiers, only F5, F8 and F9 are taken. Every other plain key,
                // including ordinary typing, passes through unhandled.
                switch (e.Key)
                {
                    case Key.F5:
                        if (Btn_Editor_Binary_Test.IsEnabled)
                            Btn_Editor_Binary_Test.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.F8:
                        if (Btn_Editor_Binary_NextIssue.IsEnabled)
                            Btn_Editor_Binary_NextIssue.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.F9:
                        if (Btn_Editor_Binary_GenerateReport.IsEnabled)
                            Btn_Editor_Binary_GenerateReport.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F8)
            {
                // Shift+F8 steps back through issues, mirroring F8 stepping forward.
                if (Btn_Editor_Binary_PreviousIssue.IsEnabled)
                    Btn_Editor_Binary_PreviousIssue.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mirrors the binary viewer map but has no Save or Test keys, so Ctrl+S and F5 are not
        /// turned into clicks on this tab and pass on.
        /// </summary>
        private void Main_HandleFileViewerXmlShortcuts(KeyEventArgs e)
        {
            if (Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                switch (e.Key)
                {
                    case Key.E:
                        if (Btn_Explorer_Xml_ExpandAll.IsEnabled)
                            Btn_Explorer_Xml_ExpandAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.C:
                        if (Btn_Explorer_Xml_CollapseAll.IsEnabled)
                            Btn_Explorer_Xml_CollapseAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.I:
                        if (Btn_Explorer_Xml_ExpandIssues.IsEnabled)
                            Btn_Explorer_Xml_ExpandIssues.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                switch (e.Key)
                {
                    case Key.O:
                        if (Btn_Explorer_Xml_Open.IsEnabled)
                            Btn_Explorer_Xml_Open.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.Add or Key.OemPlus:
                        if (Btn_Explorer_Xml_ExpandAll.IsEnabled)
                            Btn_Explorer_Xml_ExpandAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.Subtract or Key.OemMinus:
                        if (Btn_Explorer_Xml_CollapseAll.IsEnabled)
                            Btn_Explorer_Xml_CollapseAll.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.None)
            {
                // Only F8 and F9 are handled here, so F5 with no modifiers reaches other handlers
                // on this tab.
                switch (e.Key)
                {
                    case Key.F8:
                        if (Btn_Explorer_Xml_NextIssue.IsEnabled)
                            Btn_Explorer_Xml_NextIssue.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                    case Key.F9:
                        if (Btn_Explorer_Xml_GenerateReport.IsEnabled)
                            Btn_Explorer_Xml_GenerateReport.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F8)
            {
                if (Btn_Explorer_Xml_PreviousIssue.IsEnabled)
                    Btn_Explorer_Xml_PreviousIssue.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Settings are set up in order: binary batch, then XML batch, then converter. The
        /// constructor calls this before viewers and options.
        /// </summary>
        private void Main_InitializeBatches()
        {
            BatchRunner_Binary_InitializeSettings();
            BatchRunner_Xml_InitializeSettings();
            BatchRunner_XmlFileConverter_InitializeSettings();
        }

        private void Main_InitializeViewers()
        {
            Viewer_Binary_InitializeSettings();
            Viewer_Xml_InitializeSettings();
        }

        /// <summary>
        /// Version labels are set first, then all format labels. The constructor calls this after
        /// Options_Initialize.
        /// </summary>
        private void Main_SetupStatusBars()
        {
            Options_SetVersionNumberStatusLabels();
            Main_UpdateAllFormatStatusLabels();
        }

        private void Main_StartSearch()
        {
            // Guards against tabs without an output editor, so the editor handed to Search is
            // never null.
            if (!Main_CanSearch())
                return;

            // One search window at a time. Its Closed event resets it to null.
            if (_main_Search == null)
            {
                // A new window is built only when none is open. It is bound to the editor of the
                // tab active at that moment, and Owner ties it to the main window.
                _main_Search = new Search(Main_DetermineCurrentTextToSearch) { Owner = this };
                // Clearing the field on close lets the next search build a fresh window for
                // whichever tab is active then.
                _main_Search.Closed += (s, e) => _main_Search = null;
                _main_Search.ShowIfPossible();
            }
            else
            {
                // An open window is reused and only its query is refreshed; no editor is passed to
                // it here.
                _main_Search.OverrideQuery();
            }
        }

        /// <summary>
        /// Refreshes every format label together, so callers need not know which format changed.
        /// </summary>
        private void Main_UpdateAllFormatStatusLabels()
        {
            Options_SetSbhStatusLabels();
            Options_SetBdbStatusLabels();
            Options_SetSbStatusLabels();
            Options_SetXmlDataFormatStatusLabels();
            Options_SetXmlFileConverterFormatStatusLabels();
        }

        #endregion
    }
}
