using System;
using System.Collections;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch.Strategies
{
	/// <summary>
	/// Batch processing strategy for XML format conversion.
	/// </summary>
	public class XmlFileConverterBatchStrategy : IBatchProcessingStrategy<IXmlFormatConverter>
	{
		private readonly Func<bool> _formatSelectedValidator;
		private readonly Func<Type> _getSelectedXmlConverterType;
		private readonly Func<string> _getXsltFolder;

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlFileConverterBatchStrategy"/> class.
		/// </summary>
		/// <param name="formatSelectedValidator">Function to validate if an XML converter is selected</param>
		/// <param name="getXsltFolder">Function to get the XSLT folder path</param>
		/// <param name="getSelectedXmlConverterType">Function to get the selected XML converter type</param>
		public XmlFileConverterBatchStrategy(
			Func<bool> formatSelectedValidator,
			Func<string> getXsltFolder,
			Func<Type> getSelectedXmlConverterType)
		{
			_formatSelectedValidator = formatSelectedValidator ?? throw new ArgumentNullException(nameof(formatSelectedValidator));
			_getXsltFolder = getXsltFolder ?? throw new ArgumentNullException(nameof(getXsltFolder));
			_getSelectedXmlConverterType = getSelectedXmlConverterType ?? throw new ArgumentNullException(nameof(getSelectedXmlConverterType));
		}

		/// <inheritdoc/>
		public void ConfigureSettings(BatchRunner_Generic<IXmlFormatConverter> batch)
		{
			batch.DefaultExt = ".xml";
			batch.FileTypes = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
			batch.InvalidExt = ".bin";
			batch.OperationName = "Convert";
		}

		/// <inheritdoc/>
		public bool IsValidFileFormat(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
				return false;

			// Unlike the test strategies, the file content is checked rather than only its
			// extension.
			return FileIO.FileIsXml(filePath, false);
		}

		/// <inheritdoc/>
		public async Task ProcessFileAsync(DataRow row, string filePath, string timestamp, string outputDir, Hashtable results)
		{
			// Abort if no converter is selected
			if (!_formatSelectedValidator())
				return;

			var xsltFolder = _getXsltFolder();
			var type = _getSelectedXmlConverterType();

			// Create converter for this thread
			object xmlConverter = Activator.CreateInstance(type)!;
			// A new converter per file keeps parallel conversions from sharing state.
			IXmlFormatConverter xmlConverterInterface = (IXmlFormatConverter)xmlConverter;

			// Convert the XML file
			try
			{
				xmlConverterInterface.Convert(xsltFolder, filePath);

				// Update icon on UI thread
				await Application.Current.Dispatcher.InvokeAsync(() => row[(int)Enumerations.eBioCtsBatchColumn.ResultIcon] = xmlConverterInterface.OverallResult);
			}
			catch (Exception)
			{
				// NOTE: Deliberately swallowing exceptions - conversion failures
				// should not stop the batch processing.
			}

			// Save output
			var log = xmlConverter.ToString();
			// Output is still written after a failed conversion, using whatever the converter's
			// ToString returns, and the file name carries the converter's short name as a prefix.
			var convertedFilePath = FileIO.ConvertOutput(filePath, outputDir, timestamp, log!, "BioCTS_Converted_" + xmlConverterInterface.ShortName + "_");

			// Update file path on UI thread
			await Application.Current.Dispatcher.InvokeAsync(() => row[(int)Enumerations.eBioCtsBatchColumn.Output] = convertedFilePath ?? string.Empty);

			// Thread-safe addition to results collection
			lock (results.SyncRoot)
			{
				// The value stored here is the converted file path, not a report object as in the
				// test strategies.
				if (!results.ContainsKey(filePath))
					results.Add(filePath, convertedFilePath);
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
