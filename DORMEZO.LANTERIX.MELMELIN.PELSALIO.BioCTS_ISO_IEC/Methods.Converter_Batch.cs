/*
 * Finishes batch runs for the XML converter tab and the XML batch-test tab. The converter run gets
 * a per-file callback from its strategy, and its logs are stored when the run ends. Both
 * completion methods then follow the same steps: compute metrics, reset the buttons, show a
 * summary dialog that can open the run's timestamped output folder, clear progress, and select the
 * first row to show its details. The two summaries are built the same way but differ in which
 * counts are always listed and which appear only when non-zero.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow
    {
        private async Task CompleteConverterTestAsync()
        {
            // The cast yields null when the strategy is another type, so updateCurrentFile is also
            // null and null is passed as updateFile.
            var batchStrategy = _batch_XmlFileConverter.TestingStrategy as Batch.Strategies.XmlFileConverterBatchStrategy;
            var updateCurrentFile = batchStrategy?.CreateOpenCurrentFileCallback();

            // Old entries are cleared before the run starts, and the list stays empty until the
            // new logs are assigned after the await.
            _batch_XmlFileConverter.LogFiles.Clear();

            var conversionLogs = await _batch_XmlFileConverter.CompleteTestAsync(
            updateFile: updateCurrentFile
            );

            // The returned logs are spread into a new collection that replaces the cleared list
            // before the completion summary reads metrics.
            _batch_XmlFileConverter.LogFiles = [.. conversionLogs];
            await BatchConvert_OnTestBatchComplete();
        }

        // Only work to be done after the test batch is complete
        private async Task BatchConvert_OnTestBatchComplete()
        {
            var metrics = BatchMetricsHelper.CalculateMetrics(_batch_XmlFileConverter);
            _batch_XmlFileConverter_EventCoordinator.SetButtonsPostTest();

            // Durations under a minute show as seconds with three decimals, so 12.3456 s gives
            // "12.346 seconds". Longer ones use hh:mm:ss.fff, so 65.25 s gives "00:01:05.250". The
            // backslashes escape the colons and the dot in the custom TimeSpan format.
            string duration = metrics.Duration.TotalSeconds < 60
                ? $"{metrics.Duration.TotalSeconds:F3} seconds"
                : $"{metrics.Duration:hh\\:mm\\:ss\\.fff}";

            // Build summary
            string summary =
                $"Convert Time: {duration}\n\n" +
                $"Files Processed: {metrics.TestedFiles} of {metrics.TotalFiles}\n" +
                $"  ✓ Success: {metrics.PassCount}\n" +
                $"  ✗ Failed: {metrics.FailCount}\n";

            // The Warnings line is added only when the count is above zero, unlike the test
            // summary, which always lists warnings.
            if (metrics.WarningCount > 0)
                summary += $"  ⚠ Warnings: {metrics.WarningCount}\n";

            summary +=
                $"\nThroughput: {metrics.FilesPerSecond:F2} files/sec\n" +
                $"Avg Time/File: {metrics.AverageTimePerFile:F0} ms";

            // The folder offered is the run's timestamp subfolder under the combined output
            // directory.
            Library.UI.AlertUserPromptOpenFolder(
                this,
                summary,
                Path.Combine(Options_CombinedOutputDir, _batch_XmlFileConverter.TimeStamp),
                "Conversion Complete");

            _batch_XmlFileConverter_EventCoordinator.UpdateProgress(0);

            // The first row is selected and its log loaded only when the table has rows, so an
            // empty batch leaves the grid unselected.
            if (_batch_XmlFileConverter.FilesToTest.Rows.Count > 0)
            {
                Dg_Converter_Xml_Files.SelectedIndex = 0;
                await DisplayConverterLogAsync();
            }
        }
        private async Task BatchTest_OnTestBatchComplete()
        {
            var metrics = BatchMetricsHelper.CalculateMetrics(_batch_Xml);
            _batch_Xml_EventCoordinator.SetButtonsPostTest();

            string duration = metrics.Duration.TotalSeconds < 60
                ? $"{metrics.Duration.TotalSeconds:F3} seconds"
                : $"{metrics.Duration:hh\\:mm\\:ss\\.fff}";

            // Build summary
            string summary =
                $"Test Time: {duration}\n\n" +
                $"Files Tested: {metrics.TestedFiles} of {metrics.TotalFiles}\n" +
                $"  ✓ Pass: {metrics.PassCount}\n" +
                $"  ✗ Fail: {metrics.FailCount}\n" +
                $"  ⚠ Warning: {metrics.WarningCount}\n";

            // Not Tested appears only when some files were skipped. Pass, Fail and Warning are
            // always listed in this summary.
            if (metrics.NotTested > 0)
                summary += $"  ○ Not Tested: {metrics.NotTested}\n";

            // Pass rate is shown with one decimal, while throughput uses two and the per-file
            // average is rounded to whole milliseconds.
            summary +=
                $"\nPass Rate: {metrics.PassRate:F1}%\n" +
                $"Throughput: {metrics.FilesPerSecond:F2} files/sec\n" +
                $"Avg Time/File: {metrics.AverageTimePerFile:F0} ms";

            Library.UI.AlertUserPromptOpenFolder(
                this,
                summary,
                Path.Combine(Options_CombinedOutputDir, _batch_Xml.TimeStamp),
                "Test Complete");

            _batch_Xml_EventCoordinator.UpdateProgress(0);

            // Selecting the first row and loading its report happens only when the batch table has
            // rows.
            if (_batch_Xml.FilesToTest.Rows.Count > 0)
            {
                Dg_BatchRunner_Xml_Files.SelectedIndex = 0;
                await DisplayXmlReportAsync();
            }
        }
    }
}
