using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Structs;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch
{
	/// <summary>
	/// Helper class for batch processing metrics calculations and reporting.
	/// </summary>
	public static class BatchMetricsHelper
	{
		/// <summary>
		/// Calculates batch testing metrics based on DataTable results
		/// </summary>
		/// <typeparam name="T">The type parameter for the BatchRunner_Generic</typeparam>
		/// <param name="batch">The batch runner containing the results</param>
		/// <returns>BatchTestMetrics containing all calculated metrics</returns>
		public static BatchTestMetrics CalculateMetrics<T>(BatchRunner_Generic<T> batch) where T : class
		{
			BatchTestMetrics metrics = new()
			{
				TotalFiles = batch.FilesToTest.Rows.Count,
				Duration = batch.Time.Finish - batch.Time.Start
			};

			// Iterate through DataTable rows
			foreach (System.Data.DataRow row in batch.FilesToTest.Rows)
			{
				// Column 0 holds the result icon value; an empty or null cell means the file was
				// never processed and counts as not tested.
				object? resultValue = row[(int)Enumerations.eBioCtsBatchColumn.ResultIcon];
				if (resultValue == null || string.IsNullOrEmpty(resultValue.ToString()))
				{
					metrics.NotTested++;
					continue;
				}

				var resultString = resultValue.ToString()!;

				// Check for pass/fail/warning results (case-insensitive)
				if (resultString.Equals("Pass", StringComparison.OrdinalIgnoreCase))
				{
					metrics.PassCount++;
				}
				else if (resultString.Equals("Fail", StringComparison.OrdinalIgnoreCase))
				{
					metrics.FailCount++;
				}
				else if (resultString.Equals("Warning", StringComparison.OrdinalIgnoreCase))
				{
					metrics.WarningCount++;
				}
				else if (resultString.Equals("None", StringComparison.OrdinalIgnoreCase))
				{
					// "None" means not tested
					metrics.NotTested++;
				}
			}

			// Calculate derived metrics
			metrics.TestedFiles = metrics.TotalFiles - metrics.NotTested;
			// Untested rows are left out of the denominator, so 8 passes of 10 tested files out of
			// 12 listed gives 80, not 66.7.
			metrics.PassRate = metrics.TestedFiles > 0
				? (double)metrics.PassCount / metrics.TestedFiles * 100.0
				: 0.0;

			// Duration covers the whole run, so this is an average rate; a zero or negative span
			// yields 0 rather than dividing by zero.
			metrics.FilesPerSecond = metrics.Duration.TotalSeconds > 0
				? metrics.TestedFiles / metrics.Duration.TotalSeconds
				: 0.0;

			// For example 5000 ms over 10 tested files gives 500 ms per file.
			metrics.AverageTimePerFile = metrics.TestedFiles > 0
				? metrics.Duration.TotalMilliseconds / metrics.TestedFiles
				: 0.0;

			return metrics;
		}
	}
}
