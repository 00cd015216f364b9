#pragma warning disable CS1591

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.5.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 201 "..\..\..\MainWindow.xaml"
            ((DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.MainWindow)(target)).KeyDown += new System.Windows.Input.KeyEventHandler(this.Main_Window_KeyDown);
            
            #line default
            #line hidden
            break;
            case 3:
            this.Mnu_Main_File = ((System.Windows.Controls.MenuItem)(target));
            break;
            case 4:
            this.Mnu_Main_Exit = ((System.Windows.Controls.MenuItem)(target));
            
            #line 203 "..\..\..\MainWindow.xaml"
            this.Mnu_Main_Exit.Click += new System.Windows.RoutedEventHandler(this.Mnu_Main_Exit_Click);
            
            #line default
            #line hidden
            break;
            case 5:
            this.Mnu_Main_Help = ((System.Windows.Controls.MenuItem)(target));
            break;
            case 6:
            this.Mnu_Main_About = ((System.Windows.Controls.MenuItem)(target));
            
            #line 206 "..\..\..\MainWindow.xaml"
            this.Mnu_Main_About.Click += new System.Windows.RoutedEventHandler(this.Mnu_Main_About_Click);
            
            #line default
            #line hidden
            break;
            case 7:
            this.Tab_Main_Control = ((System.Windows.Controls.TabControl)(target));
            break;
            case 8:
            this.Tab_BatchRunner_Binary = ((System.Windows.Controls.TabItem)(target));
            break;
            case 9:
            
            #line 214 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragEnter += new System.Windows.DragEventHandler(this.OnBatchRunner_Binary_DragEnter);
            
            #line default
            #line hidden
            
            #line 214 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragOver += new System.Windows.DragEventHandler(this.OnBatchRunner_Binary_DragOver);
            
            #line default
            #line hidden
            
            #line 214 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).Drop += new System.Windows.DragEventHandler(this.OnBatchRunner_Binary_Drop);
            
            #line default
            #line hidden
            break;
            case 10:
            this.Btn_BatchRunner_Binary_Open = ((System.Windows.Controls.Button)(target));
            
            #line 221 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Open.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_OpenClick);
            
            #line default
            #line hidden
            break;
            case 11:
            this.Btn_BatchRunner_Binary_Test = ((System.Windows.Controls.Button)(target));
            
            #line 225 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Test.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_TestClick);
            
            #line default
            #line hidden
            
            #line 225 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Test.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 12:
            this.Btn_BatchRunner_Binary_Stop = ((System.Windows.Controls.Button)(target));
            
            #line 229 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Stop.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_StopClick);
            
            #line default
            #line hidden
            
            #line 229 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Stop.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 13:
            this.Btn_BatchRunner_Binary_Search = ((System.Windows.Controls.Button)(target));
            
            #line 233 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Search.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_SearchClick);
            
            #line default
            #line hidden
            
            #line 233 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Binary_Search.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 14:
            this.Dg_BatchRunner_Binary_Files = ((System.Windows.Controls.DataGrid)(target));
            
            #line 240 "..\..\..\MainWindow.xaml"
            this.Dg_BatchRunner_Binary_Files.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.OnBatchRunner_Binary_ContextMenuOpening);
            
            #line default
            #line hidden
            
            #line 240 "..\..\..\MainWindow.xaml"
            this.Dg_BatchRunner_Binary_Files.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.OnBatchRunner_Binary_FileDoubleClick);
            
            #line default
            #line hidden
            
            #line 240 "..\..\..\MainWindow.xaml"
            this.Dg_BatchRunner_Binary_Files.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnBatchRunner_Binary_SelectionChanged);
            
            #line default
            #line hidden
            break;
            case 15:
            
            #line 249 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_OpenFileInEditor);
            
            #line default
            #line hidden
            break;
            case 16:
            
            #line 253 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_OpenFileLocation);
            
            #line default
            #line hidden
            break;
            case 17:
            this.Mnu_BatchRunner_Binary_OpenOutput = ((System.Windows.Controls.MenuItem)(target));
            
            #line 257 "..\..\..\MainWindow.xaml"
            this.Mnu_BatchRunner_Binary_OpenOutput.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_OpenOutputLocation);
            
            #line default
            #line hidden
            break;
            case 18:
            
            #line 261 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_RemoveFile);
            
            #line default
            #line hidden
            break;
            case 19:
            
            #line 266 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Binary_RemoveAllFiles);
            
            #line default
            #line hidden
            break;
            case 20:
            this.TxtEd_BatchRunner_Binary_Output = ((ICSharpCode.AvalonEdit.TextEditor)(target));
            break;
            case 21:
            this.Lbl_BatchRunner_Binary_Version = ((System.Windows.Controls.Label)(target));
            break;
            case 22:
            this.Lbl_BatchRunner_Binary_PatronFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 23:
            this.Lbl_BatchRunner_Binary_DataFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 24:
            this.Lbl_BatchRunner_Binary_SecurityFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 25:
            this.Prog_BatchRunner_Binary_Main = ((System.Windows.Controls.ProgressBar)(target));
            break;
            case 26:
            this.Tab_Editor_Binary = ((System.Windows.Controls.TabItem)(target));
            break;
            case 27:
            
            #line 283 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragEnter += new System.Windows.DragEventHandler(this.OnViewer_Binary_DragEnter);
            
            #line default
            #line hidden
            
            #line 283 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragOver += new System.Windows.DragEventHandler(this.OnViewer_Binary_DragOver);
            
            #line default
            #line hidden
            
            #line 283 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).Drop += new System.Windows.DragEventHandler(this.OnViewer_Binary_Drop);
            
            #line default
            #line hidden
            break;
            case 28:
            this.Btn_Editor_Binary_Open = ((System.Windows.Controls.Button)(target));
            
            #line 291 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Open.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_OpenClick);
            
            #line default
            #line hidden
            
            #line 291 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Open.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 29:
            this.Btn_Editor_Binary_Save = ((System.Windows.Controls.Button)(target));
            
            #line 295 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Save.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_SaveClick);
            
            #line default
            #line hidden
            
            #line 295 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Save.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 30:
            this.Btn_Editor_Binary_Test = ((System.Windows.Controls.Button)(target));
            
            #line 301 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Test.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_TestClick);
            
            #line default
            #line hidden
            
            #line 301 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Test.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 31:
            this.Btn_Editor_Binary_Stop = ((System.Windows.Controls.Button)(target));
            
            #line 305 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Stop.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_StopTestClick);
            
            #line default
            #line hidden
            
            #line 305 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_Stop.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 32:
            this.Btn_Editor_Binary_GenerateReport = ((System.Windows.Controls.Button)(target));
            
            #line 309 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_GenerateReport.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_GenerateReportClick);
            
            #line default
            #line hidden
            
            #line 309 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_GenerateReport.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 33:
            this.Txt_Editor_Binary_Path = ((System.Windows.Controls.TextBox)(target));
            break;
            case 34:
            this.Txt_Editor_Binary_Size = ((System.Windows.Controls.TextBox)(target));
            break;
            case 35:
            this.Txt_Editor_Binary_FieldCount = ((System.Windows.Controls.TextBox)(target));
            break;
            case 36:
            this.Txt_Editor_Binary_OverallResult = ((System.Windows.Controls.TextBox)(target));
            break;
            case 37:
            this.Btn_Editor_Binary_ExpandAll = ((System.Windows.Controls.Button)(target));
            
            #line 322 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_ExpandAll.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_ExpandAllClick);
            
            #line default
            #line hidden
            
            #line 322 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_ExpandAll.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 38:
            this.Btn_Editor_Binary_CollapseAll = ((System.Windows.Controls.Button)(target));
            
            #line 326 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_CollapseAll.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_CollapseAllClick);
            
            #line default
            #line hidden
            
            #line 326 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_CollapseAll.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 39:
            this.Btn_Editor_Binary_ExpandIssues = ((System.Windows.Controls.Button)(target));
            
            #line 330 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_ExpandIssues.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_ExpandIssuesClick);
            
            #line default
            #line hidden
            
            #line 330 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_ExpandIssues.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 40:
            this.Btn_Editor_Binary_PreviousIssue = ((System.Windows.Controls.Button)(target));
            
            #line 334 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_PreviousIssue.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_PreviousIssueClick);
            
            #line default
            #line hidden
            
            #line 334 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_PreviousIssue.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 41:
            this.Btn_Editor_Binary_NextIssue = ((System.Windows.Controls.Button)(target));
            
            #line 338 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_NextIssue.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_NextIssueClick);
            
            #line default
            #line hidden
            
            #line 338 "..\..\..\MainWindow.xaml"
            this.Btn_Editor_Binary_NextIssue.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 42:
            this.Tree_Editor_Binary_Structure = ((System.Windows.Controls.TreeView)(target));
            
            #line 349 "..\..\..\MainWindow.xaml"
            this.Tree_Editor_Binary_Structure.SelectedItemChanged += new System.Windows.RoutedPropertyChangedEventHandler<object>(this.OnViewer_Binary_TreeViewSelectionChanged);
            
            #line default
            #line hidden
            break;
            case 43:
            this.Dg_Editor_Binary_FieldDetails = ((System.Windows.Controls.DataGrid)(target));
            
            #line 361 "..\..\..\MainWindow.xaml"
            this.Dg_Editor_Binary_FieldDetails.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.OnViewer_Binary_FieldDataGridContextMenuOpening);
            
            #line default
            #line hidden
            break;
            case 44:
            
            #line 365 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnViewer_Binary_SaveFieldDataClick);
            
            #line default
            #line hidden
            break;
            case 45:
            this.Hex_Editor_Binary_RawData = ((WpfHexaEditor.HexEditor)(target));
            break;
            case 46:
            this.Scrl_Editor_Binary_Image = ((System.Windows.Controls.ScrollViewer)(target));
            break;
            case 47:
            this.Img_Editor_Binary_Preview = ((System.Windows.Controls.Image)(target));
            break;
            case 48:
            this.TxtEd_Editor_Binary_Summary = ((ICSharpCode.AvalonEdit.TextEditor)(target));
            break;
            case 49:
            this.Lbl_Editor_Binary_Status = ((System.Windows.Controls.Label)(target));
            break;
            case 50:
            this.Lbl_Editor_Binary_Version = ((System.Windows.Controls.Label)(target));
            break;
            case 51:
            this.Lbl_Editor_Binary_PatronFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 52:
            this.Lbl_Editor_Binary_DataFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 53:
            this.Lbl_Editor_Binary_SecurityFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 54:
            this.Tab_BatchRunner_Xml = ((System.Windows.Controls.TabItem)(target));
            break;
            case 55:
            
            #line 387 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragEnter += new System.Windows.DragEventHandler(this.OnBatchRunner_Xml_DragEnter);
            
            #line default
            #line hidden
            
            #line 387 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragOver += new System.Windows.DragEventHandler(this.OnBatchRunner_Xml_DragOver);
            
            #line default
            #line hidden
            
            #line 387 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).Drop += new System.Windows.DragEventHandler(this.OnBatchRunner_Xml_Drop);
            
            #line default
            #line hidden
            break;
            case 56:
            this.Btn_BatchRunner_Xml_Open = ((System.Windows.Controls.Button)(target));
            
            #line 395 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Open.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_OpenClick);
            
            #line default
            #line hidden
            break;
            case 57:
            this.Btn_BatchRunner_Xml_Test = ((System.Windows.Controls.Button)(target));
            
            #line 399 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Test.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_TestClick);
            
            #line default
            #line hidden
            
            #line 399 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Test.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 58:
            this.Btn_BatchRunner_Xml_Stop = ((System.Windows.Controls.Button)(target));
            
            #line 403 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Stop.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_StopClick);
            
            #line default
            #line hidden
            
            #line 403 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Stop.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 59:
            this.Btn_BatchRunner_Xml_Search = ((System.Windows.Controls.Button)(target));
            
            #line 407 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Search.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_SearchClick);
            
            #line default
            #line hidden
            
            #line 407 "..\..\..\MainWindow.xaml"
            this.Btn_BatchRunner_Xml_Search.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 60:
            this.Dg_BatchRunner_Xml_Files = ((System.Windows.Controls.DataGrid)(target));
            
            #line 414 "..\..\..\MainWindow.xaml"
            this.Dg_BatchRunner_Xml_Files.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.OnBatchRunner_Xml_ContextMenuOpening);
            
            #line default
            #line hidden
            
            #line 414 "..\..\..\MainWindow.xaml"
            this.Dg_BatchRunner_Xml_Files.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.OnBatchRunner_Xml_FileDoubleClick);
            
            #line default
            #line hidden
            
            #line 414 "..\..\..\MainWindow.xaml"
            this.Dg_BatchRunner_Xml_Files.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnBatchRunner_Xml_SelectionChanged);
            
            #line default
            #line hidden
            break;
            case 61:
            
            #line 423 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_OpenFileInExplorer);
            
            #line default
            #line hidden
            break;
            case 62:
            
            #line 429 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_OpenFileLocation);
            
            #line default
            #line hidden
            break;
            case 63:
            this.Mnu_BatchRunner_Xml_OpenOutput = ((System.Windows.Controls.MenuItem)(target));
            
            #line 433 "..\..\..\MainWindow.xaml"
            this.Mnu_BatchRunner_Xml_OpenOutput.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_OpenOutputLocation);
            
            #line default
            #line hidden
            break;
            case 64:
            
            #line 437 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_RemoveFile);
            
            #line default
            #line hidden
            break;
            case 65:
            
            #line 442 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_Xml_RemoveAllFiles);
            
            #line default
            #line hidden
            break;
            case 66:
            this.TxtEd_BatchRunner_Xml_Output = ((ICSharpCode.AvalonEdit.TextEditor)(target));
            break;
            case 67:
            this.Lbl_BatchRunner_Xml_Version = ((System.Windows.Controls.Label)(target));
            break;
            case 68:
            this.Lbl_BatchRunner_Xml_DataFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 69:
            this.Prog_BatchRunner_Xml_Main = ((System.Windows.Controls.ProgressBar)(target));
            break;
            case 70:
            this.Tab_Explorer_Xml = ((System.Windows.Controls.TabItem)(target));
            break;
            case 71:
            
            #line 459 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragEnter += new System.Windows.DragEventHandler(this.OnViewer_Xml_DragEnter);
            
            #line default
            #line hidden
            
            #line 459 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragOver += new System.Windows.DragEventHandler(this.OnViewer_Xml_DragOver);
            
            #line default
            #line hidden
            
            #line 459 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).Drop += new System.Windows.DragEventHandler(this.OnViewer_Xml_Drop);
            
            #line default
            #line hidden
            break;
            case 72:
            this.Btn_Explorer_Xml_Open = ((System.Windows.Controls.Button)(target));
            
            #line 467 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_Open.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_OpenClick);
            
            #line default
            #line hidden
            
            #line 467 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_Open.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 73:
            this.Btn_Explorer_Xml_GenerateReport = ((System.Windows.Controls.Button)(target));
            
            #line 471 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_GenerateReport.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_GenerateReportClick);
            
            #line default
            #line hidden
            
            #line 471 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_GenerateReport.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 74:
            this.Txt_Explorer_Xml_Path = ((System.Windows.Controls.TextBox)(target));
            break;
            case 75:
            this.Txt_Explorer_Xml_Size = ((System.Windows.Controls.TextBox)(target));
            break;
            case 76:
            this.Txt_Explorer_Xml_ElementCount = ((System.Windows.Controls.TextBox)(target));
            break;
            case 77:
            this.Txt_Explorer_Xml_OverallResult = ((System.Windows.Controls.TextBox)(target));
            break;
            case 78:
            this.Btn_Explorer_Xml_ExpandAll = ((System.Windows.Controls.Button)(target));
            
            #line 484 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_ExpandAll.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_ExpandAllClick);
            
            #line default
            #line hidden
            
            #line 484 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_ExpandAll.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 79:
            this.Btn_Explorer_Xml_CollapseAll = ((System.Windows.Controls.Button)(target));
            
            #line 488 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_CollapseAll.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_CollapseAllClick);
            
            #line default
            #line hidden
            
            #line 488 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_CollapseAll.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 80:
            this.Btn_Explorer_Xml_ExpandIssues = ((System.Windows.Controls.Button)(target));
            
            #line 492 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_ExpandIssues.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_ExpandIssuesClick);
            
            #line default
            #line hidden
            
            #line 492 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_ExpandIssues.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 81:
            this.Btn_Explorer_Xml_PreviousIssue = ((System.Windows.Controls.Button)(target));
            
            #line 496 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_PreviousIssue.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_PreviousIssueClick);
            
            #line default
            #line hidden
            
            #line 496 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_PreviousIssue.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 82:
            this.Btn_Explorer_Xml_NextIssue = ((System.Windows.Controls.Button)(target));
            
            #line 500 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_NextIssue.Click += new System.Windows.RoutedEventHandler(this.OnViewer_Xml_NextIssueClick);
            
            #line default
            #line hidden
            
            #line 500 "..\..\..\MainWindow.xaml"
            this.Btn_Explorer_Xml_NextIssue.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 83:
            this.Tree_Explorer_Xml_Structure = ((System.Windows.Controls.TreeView)(target));
            
            #line 511 "..\..\..\MainWindow.xaml"
            this.Tree_Explorer_Xml_Structure.SelectedItemChanged += new System.Windows.RoutedPropertyChangedEventHandler<object>(this.OnViewer_Xml_TreeViewSelectionChanged);
            
            #line default
            #line hidden
            break;
            case 84:
            this.Dg_Explorer_Xml_ElementDetails = ((System.Windows.Controls.DataGrid)(target));
            break;
            case 85:
            this.TxtEd_Explorer_Xml_Contents = ((ICSharpCode.AvalonEdit.TextEditor)(target));
            break;
            case 86:
            this.Scrl_Explorer_Xml_Image = ((System.Windows.Controls.ScrollViewer)(target));
            break;
            case 87:
            this.Img_Explorer_Xml_Preview = ((System.Windows.Controls.Image)(target));
            break;
            case 88:
            this.TxtEd_Explorer_Xml_Summary = ((ICSharpCode.AvalonEdit.TextEditor)(target));
            break;
            case 89:
            this.Lbl_Explorer_Xml_Status = ((System.Windows.Controls.Label)(target));
            break;
            case 90:
            this.Sbar_Explorer_Xml_Main = ((System.Windows.Controls.Primitives.StatusBar)(target));
            break;
            case 91:
            this.Lbl_Explorer_Xml_Version = ((System.Windows.Controls.Label)(target));
            break;
            case 92:
            this.Lbl_Explorer_Xml_DataFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 93:
            this.Lbl_Explorer_Xml_Message = ((System.Windows.Controls.Label)(target));
            break;
            case 94:
            this.Tab_Converter_Xml = ((System.Windows.Controls.TabItem)(target));
            break;
            case 95:
            
            #line 544 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragEnter += new System.Windows.DragEventHandler(this.OnBatchRunner_XmlFileConverter_DragEnter);
            
            #line default
            #line hidden
            
            #line 544 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).DragOver += new System.Windows.DragEventHandler(this.OnBatchRunner_XmlFileConverter_DragOver);
            
            #line default
            #line hidden
            
            #line 544 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).Drop += new System.Windows.DragEventHandler(this.OnBatchRunner_XmlFileConverter_Drop);
            
            #line default
            #line hidden
            break;
            case 96:
            this.Btn_Converter_Xml_Open = ((System.Windows.Controls.Button)(target));
            
            #line 552 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Open.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_OpenClick);
            
            #line default
            #line hidden
            break;
            case 97:
            this.Btn_Converter_Xml_Convert = ((System.Windows.Controls.Button)(target));
            
            #line 556 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Convert.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_ConvertClick);
            
            #line default
            #line hidden
            
            #line 556 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Convert.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 98:
            this.Btn_Converter_Xml_Stop = ((System.Windows.Controls.Button)(target));
            
            #line 560 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Stop.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_StopClick);
            
            #line default
            #line hidden
            
            #line 560 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Stop.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 99:
            this.Btn_Converter_Xml_Search = ((System.Windows.Controls.Button)(target));
            
            #line 564 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Search.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_SearchClick);
            
            #line default
            #line hidden
            
            #line 564 "..\..\..\MainWindow.xaml"
            this.Btn_Converter_Xml_Search.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.OnButtonEnabledChanged);
            
            #line default
            #line hidden
            break;
            case 100:
            this.Dg_Converter_Xml_Files = ((System.Windows.Controls.DataGrid)(target));
            
            #line 571 "..\..\..\MainWindow.xaml"
            this.Dg_Converter_Xml_Files.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.OnBatchRunner_XmlFileConverter_ContextMenuOpening);
            
            #line default
            #line hidden
            
            #line 571 "..\..\..\MainWindow.xaml"
            this.Dg_Converter_Xml_Files.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.OnBatchRunner_XmlFileConverter_FileDoubleClick);
            
            #line default
            #line hidden
            
            #line 571 "..\..\..\MainWindow.xaml"
            this.Dg_Converter_Xml_Files.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnBatchRunner_XmlFileConverter_SelectionChanged);
            
            #line default
            #line hidden
            break;
            case 101:
            this.Mnu_Converter_Xml_OpenInExplorer = ((System.Windows.Controls.MenuItem)(target));
            
            #line 580 "..\..\..\MainWindow.xaml"
            this.Mnu_Converter_Xml_OpenInExplorer.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_OpenOutputInExplorer);
            
            #line default
            #line hidden
            break;
            case 102:
            
            #line 586 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_OpenFileLocation);
            
            #line default
            #line hidden
            break;
            case 103:
            this.Mnu_Converter_Xml_OpenOutput = ((System.Windows.Controls.MenuItem)(target));
            
            #line 590 "..\..\..\MainWindow.xaml"
            this.Mnu_Converter_Xml_OpenOutput.Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_OpenOutputLocation);
            
            #line default
            #line hidden
            break;
            case 104:
            
            #line 594 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_RemoveFile);
            
            #line default
            #line hidden
            break;
            case 105:
            
            #line 599 "..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBatchRunner_XmlFileConverter_RemoveAllFiles);
            
            #line default
            #line hidden
            break;
            case 106:
            this.TxtEd_Converter_Xml_Output = ((ICSharpCode.AvalonEdit.TextEditor)(target));
            break;
            case 107:
            this.Lbl_Converter_Xml_Version = ((System.Windows.Controls.Label)(target));
            break;
            case 108:
            this.Lbl_Converter_Xml_DataFormat = ((System.Windows.Controls.Label)(target));
            break;
            case 109:
            this.Prog_Converter_Xml_Main = ((System.Windows.Controls.ProgressBar)(target));
            break;
            case 110:
            this.Tab_Main_Options = ((System.Windows.Controls.TabItem)(target));
            break;
            case 111:
            this.Txt_Options_OutputDirectory = ((System.Windows.Controls.TextBox)(target));
            
            #line 622 "..\..\..\MainWindow.xaml"
            this.Txt_Options_OutputDirectory.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 112:
            this.Btn_Options_OutputDirectoryBrowse = ((System.Windows.Controls.Button)(target));
            
            #line 626 "..\..\..\MainWindow.xaml"
            this.Btn_Options_OutputDirectoryBrowse.Click += new System.Windows.RoutedEventHandler(this.OnOptions_OutputDirectoryBrowseClick);
            
            #line default
            #line hidden
            break;
            case 113:
            this.Lbl_Options_OutputDirExplain = ((System.Windows.Controls.Label)(target));
            break;
            case 114:
            this.Lbl_Options_TimestampExplain = ((System.Windows.Controls.Label)(target));
            break;
            case 115:
            this.Txt_Options_LogDirectory = ((System.Windows.Controls.TextBox)(target));
            
            #line 635 "..\..\..\MainWindow.xaml"
            this.Txt_Options_LogDirectory.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 116:
            this.Btn_Options_LogDirectoryBrowse = ((System.Windows.Controls.Button)(target));
            
            #line 639 "..\..\..\MainWindow.xaml"
            this.Btn_Options_LogDirectoryBrowse.Click += new System.Windows.RoutedEventHandler(this.OnOptions_LogDirectoryBrowseClick);
            
            #line default
            #line hidden
            break;
            case 117:
            this.Chk_Options_DisplayFolder = ((System.Windows.Controls.CheckBox)(target));
            
            #line 645 "..\..\..\MainWindow.xaml"
            this.Chk_Options_DisplayFolder.Click += new System.Windows.RoutedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 118:
            this.Chk_Options_XmlOutput = ((System.Windows.Controls.CheckBox)(target));
            
            #line 651 "..\..\..\MainWindow.xaml"
            this.Chk_Options_XmlOutput.Click += new System.Windows.RoutedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 119:
            this.Lbl_Options_TextOutputExplain = ((System.Windows.Controls.Label)(target));
            break;
            case 120:
            this.Cmbo_Options_PatronFormats = ((System.Windows.Controls.ComboBox)(target));
            
            #line 657 "..\..\..\MainWindow.xaml"
            this.Cmbo_Options_PatronFormats.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 121:
            this.Cmbo_Options_DataFormats = ((System.Windows.Controls.ComboBox)(target));
            
            #line 661 "..\..\..\MainWindow.xaml"
            this.Cmbo_Options_DataFormats.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 122:
            this.Cmbo_Options_SecurityFormats = ((System.Windows.Controls.ComboBox)(target));
            
            #line 665 "..\..\..\MainWindow.xaml"
            this.Cmbo_Options_SecurityFormats.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 123:
            this.Cmbo_Options_XmlDataFormats = ((System.Windows.Controls.ComboBox)(target));
            
            #line 669 "..\..\..\MainWindow.xaml"
            this.Cmbo_Options_XmlDataFormats.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 124:
            this.Cmbo_Options_XmlConverterFormats = ((System.Windows.Controls.ComboBox)(target));
            
            #line 673 "..\..\..\MainWindow.xaml"
            this.Cmbo_Options_XmlConverterFormats.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            case 125:
            this.Txt_Options_FileStartOffset = ((System.Windows.Controls.TextBox)(target));
            
            #line 677 "..\..\..\MainWindow.xaml"
            this.Txt_Options_FileStartOffset.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.OnOptions_Changed);
            
            #line default
            #line hidden
            break;
            default:
            this._contentLoaded = true;
            break;
            }
        }
    }
}

#pragma warning restore CS1591
