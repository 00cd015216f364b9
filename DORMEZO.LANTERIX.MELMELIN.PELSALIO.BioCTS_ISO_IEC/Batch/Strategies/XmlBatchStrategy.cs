using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch.Strategies
{
	/// <summary>
	/// Batch processing strategy for XML format testing.
	/// </summary>
	public class XmlBatchStrategy : IBatchProcessingStrategy<IXmlDataFormat>
	{
		private readonly Func<bool> _formatSelectedValidator;
		private readonly Func<string> _getSchemaFolder;
		private readonly Func<Type> _getSelectedXmlDataFormatType;

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlBatchStrategy"/> class.
		/// </summary>
		/// <param name="formatSelectedValidator">Function to validate if an XML format is selected</param>
		/// <param name="getSchemaFolder">Function to get the schema folder path</param>
		/// <param name="getSelectedXmlDataFormatType">Function to get the selected XML data format type</param>
		public XmlBatchStrategy(
			Func<bool> formatSelectedValidator,
			Func<string> getSchemaFolder,
			Func<Type> getSelectedXmlDataFormatType)
		{
			_formatSelectedValidator = formatSelectedValidator ?? throw new ArgumentNullException(nameof(formatSelectedValidator));
			_getSchemaFolder = getSchemaFolder ?? throw new ArgumentNullException(nameof(getSchemaFolder));
			_getSelectedXmlDataFormatType = getSelectedXmlDataFormatType ?? throw new ArgumentNullException(nameof(getSelectedXmlDataFormatType));
		}

		/// <inheritdoc/>
		public void ConfigureSettings(BatchRunner_Generic<IXmlDataFormat> batch)
		{
			batch.DefaultExt = ".xml";
			batch.FileTypes = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
			batch.InvalidExt = ".bin";
			batch.OperationName = "Test";
		}

		/// <inheritdoc/>
		public bool IsValidFileFormat(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
				return false;

			var ext = Path.GetExtension(filePath)?.ToLowerInvariant();
			// Every extension except .bin is accepted, including files with none.
			return ext != ".bin".ToLowerInvariant();
		}

		/// <inheritdoc/>
		public async Task ProcessFileAsync(DataRow row, string filePath, string timestamp, string outputDir, Hashtable results)
		{
			var schemaFolder = _getSchemaFolder();

			// Create XML test object for this thread
			object xmlTester = Activator.CreateInstance(_getSelectedXmlDataFormatType())!;

			// Test the XML file
			IXmlDataFormat xmlTesterInterface = (IXmlDataFormat)xmlTester;
			// A failed Process is passed on to the runner, which marks the file as failed and goes on
			// with the next one.
			xmlTesterInterface.Process(schemaFolder, filePath);

			// Update icon on UI thread
			await Application.Current.Dispatcher.InvokeAsync(() => row[(int)Enumerations.eBioCtsBatchColumn.ResultIcon] = ((ITestable)xmlTesterInterface).OverallResult);

			// Generate report and text output
			var reportText = await xmlTesterInterface.ToStringCompactAsync(false);
			// The log is written before MakeReport, which takes the log path as an argument.
			var logFilePath = FileIO.TextOutput(filePath, outputDir, timestamp, reportText);

			// Make Report
			var report = xmlTesterInterface.MakeReport(filePath, logFilePath);

			// Update output on UI thread
			await Application.Current.Dispatcher.InvokeAsync(() => row[(int)Enumerations.eBioCtsBatchColumn.Output] = logFilePath ?? string.Empty);

			// Thread-safe addition to results collection
			lock (results.SyncRoot)
			{
				// Only the first report for a path is kept; later duplicates are ignored instead
				// of raising an exception.
				if (!results.ContainsKey(filePath))
					results.Add(filePath, report);
			}
		}
		/// <summary>
		/// The file the run is on; the callback from CreateOpenCurrentFileCallback sets it as each file starts.
		/// </summary>
		public string CurrentFile { get; private set; }

		/// <summary>
		/// Callback the runner calls with each file before processing it.
		/// </summary>
		public Action<string> CreateOpenCurrentFileCallback()
		{
			return path => CurrentFile = path;
		}


		/// <inheritdoc/>
		public bool ValidatePreTest()
		{
			return _formatSelectedValidator();
		}
	}
}
