/*
 * Connects the XML batch-runner tab's buttons and grid to a shared event coordinator and keeps at
 * most one test run alive through a single cancellation source. Selecting a file shows its report
 * and then rebuilds the code folding for the new text. It also builds the XML converter batch
 * runner from its UI controls, strategy and navigation callbacks. For a selected converter row, it
 * reads that file's log from disk and shows it.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC;

using BioCTSCore.UI.WPF.UIHelpers;
using BioCTSCore.UI.WPF.Batch;
using Batch.Strategies;
using Enumerations;
using Library;
using XMLFormatConverter.Interfaces;

/// <summary>
/// The BCTS - Biometric Conformance Testing Software.
/// </summary>
public partial class MainWindow
{
	private void OnBatchRunner_Xml_OpenClick(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleOpenClick();
	}

	private void OnBatchRunner_Xml_OpenFileInExplorer(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleFileDoubleClick();
	}

	private void OnBatchRunner_Xml_OpenFileLocation(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleOpenFileLocation();
	}

	private void OnBatchRunner_Xml_OpenOutputLocation(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleOpenOutputLocation();
	}

	private void OnBatchRunner_Xml_RemoveAllFiles(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleRemoveAllFiles();
	}

	private void OnBatchRunner_Xml_RemoveFile(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleRemoveFile();
	}

	private void OnBatchRunner_Xml_SearchClick(object sender, RoutedEventArgs e)
	{
		Main_StartSearch();
	}

	/// <summary>
	/// The report is shown first and the foldings are rebuilt afterwards, so they match the text
	/// that was just loaded.
	/// </summary>
	private async void OnBatchRunner_Xml_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		await _batch_Xml_EventCoordinator.HandleSelectionChangedAsync(async delegate
		{
			await DisplayXmlReportAsync();
		}, CancellationToken.None);
		// Folding is skipped until both the manager and the strategy exist.
		if (_batch_Xml_FoldingManager != null && _batch_Xml_FoldingStrategy != null)
		{
			_batch_Xml_FoldingStrategy.UpdateFoldings(_batch_Xml_FoldingManager, TxtEd_BatchRunner_Xml_Output.Document);
		}
	}

	private void OnBatchRunner_Xml_StopClick(object sender, RoutedEventArgs e)
	{
		_batch_Xml_EventCoordinator.HandleStopClick(_batch_Xml_CancelToken);
	}

	private async void OnBatchRunner_Xml_TestClick(object sender, RoutedEventArgs e)
	{
		// Any existing source blocks a new run, including one that is cancelled but still
		// unwinding.
		if (_batch_Xml_CancelToken != null)
		{
			Library.UI.WarnUser("Test In Progress", "A batch test is already running. Please wait for it to complete or cancel it first.");
			return;
		}
		try
		{
			_batch_Xml_CancelToken?.Dispose();
			_batch_Xml_CancelToken = new CancellationTokenSource();
			await _batch_Xml_EventCoordinator.HandleTestClickAsync(delegate
			{
				return CompleteXmlTestAsync();
			}, _batch_Xml_CancelToken.Token);
		}
		catch (OperationCanceledException)
		{
			// Cancelling is a normal way to end, so it only resets the buttons and sets the
			// progress bar back to 0, with no warning.
			_batch_Xml_EventCoordinator.SetButtonsPostTest();
			_batch_Xml_EventCoordinator.UpdateProgress(0);
		}
		catch (Exception ex)
		{
			Library.UI.WarnUser("Test Error", "An error occurred during testing: " + ex.Message);
			_batch_Xml_EventCoordinator.SetButtonsPostTest();
		}
		finally
		{
			// Every exit path clears the field, so the guard at the top of this handler allows the
			// next run.
			_batch_Xml_CancelToken?.Dispose();
			_batch_Xml_CancelToken = null;
		}
	}

	private void BatchRunner_XmlFileConverter_InitializeSettings()
	{
		// The last argument is a lambda, so the converter type is read from the current selection
		// each time the strategy needs it, not fixed here.
		XmlFileConverterBatchStrategy xmlFileConverterBatchStrategy = new XmlFileConverterBatchStrategy(Main_AnyXmlFileConverterFormatSelected, Controller.Controller_GetXsltFolder, () => Controller.Controller_Selected_XmlConverter.GetType());
		// The column accessors ignore the row and return fixed column indexes 0 to 3. The two
		// navigation delegates switch to the Options tab and the XML Explorer tab.
		var (batch_XmlFileConverter, batch_XmlFileConverter_EventCoordinator) = new BatchInitializationBuilder<IXmlFormatConverter>().WithUIElements(TxtEd_Converter_Xml_Output, Dg_Converter_Xml_Files, Prog_Converter_Xml_Main, Btn_Converter_Xml_Open, Btn_Converter_Xml_Convert, Btn_Converter_Xml_Stop, Btn_Converter_Xml_Search).WithStrategy(xmlFileConverterBatchStrategy).WithNavigation(delegate
		{
			Main_ChangeTab(eBioCtsTab.Options);
		}, delegate
		{
			Main_ChangeTab(eBioCtsTab.XmlExplorer);
		}, Viewer_Xml_LoadFile, Options_CombinedOutputDir).WithColumnAccessors((DataRow row) => 0, (DataRow row) => 1, (DataRow row) => 2, (DataRow row) => 3)
			.Build();
		_batch_XmlFileConverter = batch_XmlFileConverter;
		_batch_XmlFileConverter_EventCoordinator = batch_XmlFileConverter_EventCoordinator;
	}

	private async Task DisplayConverterLogAsync()
	{
		// An empty table or an index outside the rows, such as SelectedIndex -1 when nothing is
		// selected, shows a placeholder instead of throwing.
		if (_batch_XmlFileConverter.FilesToTest.Rows.Count == 0 || Dg_Converter_Xml_Files.SelectedIndex < 0 || Dg_Converter_Xml_Files.SelectedIndex >= _batch_XmlFileConverter.FilesToTest.Rows.Count)
		{
			TxtEd_Converter_Xml_Output.Text = "No file selected";
			return;
		}
		// Results is keyed by the Path column of the selected row, and its value is the path of
		// that file's log file.
		string key = (string)_batch_XmlFileConverter.FilesToTest.Rows[Dg_Converter_Xml_Files.SelectedIndex][(int)eBioCtsBatchColumn.Path];
		if (!_batch_XmlFileConverter.Results.ContainsKey(key))
		{
			TxtEd_Converter_Xml_Output.Text = "No results available for this file";
			return;
		}
		string path = (string)_batch_XmlFileConverter.Results[key];
		if (path != null && File.Exists(path))
		{
			BatchRunner_Generic<IXmlFormatConverter> batch_XmlFileConverter = _batch_XmlFileConverter;
			// The file is read on a pool thread so the UI stays responsive. The text is kept in
			// CurrentLog before it is shown.
			batch_XmlFileConverter.CurrentLog = await Task.Run(() => FileIO.ReadTextFile(path));
			TxtEd_Converter_Xml_Output.Text = _batch_XmlFileConverter.CurrentLog;
		}
		else
		{
			TxtEd_Converter_Xml_Output.Text = "Log file not found";
		}
	}
}
