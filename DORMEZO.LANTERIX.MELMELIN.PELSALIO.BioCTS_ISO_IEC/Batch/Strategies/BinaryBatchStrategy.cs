using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch.Strategies
{
	/// <summary>
	/// Batch processing strategy for binary record type testing.
	/// </summary>
	public class BinaryBatchStrategy : IBatchProcessingStrategy<BIR>
	{
		/// <summary>
		/// Passed into every BIR this strategy creates, so all files in one run share the same
		/// start offset.
		/// </summary>
		private readonly ulong _fileStartOffset;
		private readonly Func<bool> _formatSelectedValidator;

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryBatchStrategy"/> class.
		/// </summary>
		/// <param name="formatSelectedValidator">Function to validate if a record format is selected</param>
		/// <param name="fileStartOffset">The file start offset to use when testing</param>
		public BinaryBatchStrategy(Func<bool> formatSelectedValidator, ulong fileStartOffset)
		{
			_formatSelectedValidator = formatSelectedValidator ?? throw new ArgumentNullException(nameof(formatSelectedValidator));
			_fileStartOffset = fileStartOffset;
		}

		/// <inheritdoc/>
		public void ConfigureSettings(BatchRunner_Generic<BIR> batch)
		{
			batch.DefaultExt = ".bin";
			batch.FileTypes = "Binary/Data Files (*.bin;*.dat)|*.bin;*.dat|All Files (*.*)|*.*";
			batch.InvalidExt = ".xml";
			batch.OperationName = "Test";
		}

		/// <inheritdoc/>
		public bool IsValidFileFormat(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
				return false;

			var ext = Path.GetExtension(filePath)?.ToLowerInvariant();
			// Every extension except .xml is accepted, including files with none, so the check
			// rejects XML rather than demanding .bin or .dat.
			return ext != ".xml".ToLowerInvariant();
		}

		/// <inheritdoc/>
		public async Task ProcessFileAsync(DataRow row, string filePath, string timestamp, string outputDir, Hashtable results)
		{
			// Parse and test the BIR transaction
			var dataToTest = FileIO.Read(filePath);
			var transaction = new BIR
			{
				FileUnderTestPath = filePath,
				FileStartOffset = _fileStartOffset
			};

			// Setup has to run before Parse and Test, because every file gets a fresh transaction.
			Controller.Controller_Setup(transaction);
			transaction.Parse(dataToTest);
			transaction.Test();

			// Update the result icon on the UI thread
			await Application.Current.Dispatcher.InvokeAsync(() => row[(int)Enumerations.eBioCtsBatchColumn.ResultIcon] = transaction.OverallResult);

			// Generate report
			var reportText = await transaction.ToStringCompactAsync(true);
			// The text log has to be written before MakeReport, which receives its result.
			var log = FileIO.TextOutput(filePath, outputDir, timestamp, reportText);

			var report = transaction.MakeReport(filePath, log);

			// Update the output text on the UI thread
			await Application.Current.Dispatcher.InvokeAsync(() => row[(int)Enumerations.eBioCtsBatchColumn.Output] = log ?? string.Empty);

			// Thread-safe addition to results collection
			lock (results.SyncRoot)
			{
				// A path that is already present keeps its first report, so processing the same
				// file twice never throws on a duplicate key.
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
