using System.Collections;
using System.Data;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services
{
    /// <summary>
    /// Defines the contract for processing biometric files during batch operations.
    /// Implementations handle file format-specific validation, configuration, and
    /// standard execution logic for test batches.
    /// </summary>
    public interface IBatchProcessingStrategy<T> where T : class
    {
        /// <summary>
        /// Configures batch-specific settings required for the specific biometric test type.
        /// </summary>
        /// <param name="batch">The BatchRunner_Generic instance to configure</param>
        /// <remarks>
        /// This method is responsible for setting up type-specific options and constraints
        /// before processing begins.
        /// </remarks>
        void ConfigureSettings(BatchRunner_Generic<T> batch);

        /// <summary>
        /// Validates whether a file conforms to the expected format for this batch type.
        /// </summary>
        /// <param name="filePath">Full path to the file being validated</param>
        /// <returns>True if the file format is valid and acceptable for processing, false otherwise</returns>
        bool IsValidFileFormat(string filePath);

        /// <summary>
        /// Processes an individual file by executing the appropriate test and recording results.
        /// </summary>
        /// <param name="row">DataRow for storing the file's test data</param>
        /// <param name="filePath">File path to the file</param>
        /// <param name="timestamp">Timestamp</param>
        /// <param name="outputDir">Directory for the test output</param>
        /// <param name="results">Hashtable for additional data returned from the processing method</param>
        /// <returns>A task representing the asynchronous operation</returns>
        Task ProcessFileAsync(DataRow row, string filePath, string timestamp, string outputDir, Hashtable results);

        /// <summary>
        /// Validates prerequisite conditions before batch processing begins.
        /// </summary>
        /// <returns>True if all validation checks pass, false if processing should be aborted</returns>
        bool ValidatePreTest();
    }
}
