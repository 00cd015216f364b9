using System.Collections;
using System.Data;
using System.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch
{
    /// <summary>
    /// Runs one batch: the list of files (one table row each: result, file name, path, output log), the
    /// strategy that tests or converts each file, the results by path and the logs written.
    /// </summary>
    public class BatchRunner_Generic<T> where T : class
    {
        public const int ResultColumn = 0;
        public const int FileNameColumn = 1;
        public const int PathColumn = 2;
        public const int OutputColumn = 3;

        public BatchRunner_Generic(IBatchProcessingStrategy<T> testingStrategy)
        {
            TestingStrategy = testingStrategy ?? throw new ArgumentNullException(nameof(testingStrategy));
            FilesToTest = new DataTable();
            FilesToTest.Columns.Add("Result", typeof(object));
            FilesToTest.Columns.Add("File", typeof(string));
            FilesToTest.Columns.Add("Path", typeof(string));
            FilesToTest.Columns.Add("Output", typeof(string));
            TestingStrategy.ConfigureSettings(this);
        }

        public class BatchTime
        {
            public DateTime Start { get; set; }
            public DateTime Finish { get; set; }
        }

        /// <summary>Token of the run in progress, set by whoever starts the run; Stop cancels it.</summary>
        public CancellationToken CancellationToken { get; set; }

        public string CurrentLog { get; set; } = string.Empty;

        public string DefaultExt { get; set; } = string.Empty;

        public string FileTypes { get; set; } = string.Empty;

        public DataTable FilesToTest { get; }

        public string InvalidExt { get; set; } = string.Empty;

        public List<string> LogFiles { get; set; } = new List<string>();

        public string OperationName { get; set; } = "Test";

        /// <summary>Folder under which each run writes into its own time-stamped folder.</summary>
        public string OutputDirectory { get; set; } = string.Empty;

        public Hashtable Results { get; } = Hashtable.Synchronized(new Hashtable());

        public IBatchProcessingStrategy<T> TestingStrategy { get; }

        public BatchTime Time { get; } = new BatchTime();

        public string TimeStamp { get; private set; } = string.Empty;

        /// <summary>Raised after each file with the number of files done so far.</summary>
        public event Action<int, int>? ProgressChanged;

        /// <summary>Adds each file the strategy accepts and that is not listed yet; returns how many were added.</summary>
        public int AddFiles(IEnumerable<string> paths)
        {
            int added = 0;
            foreach (var path in paths)
            {
                if (!File.Exists(path) || !TestingStrategy.IsValidFileFormat(path) || ContainsFile(path))
                {
                    continue;
                }
                FilesToTest.Rows.Add(null, Path.GetFileName(path), path, string.Empty);
                added++;
            }
            return added;
        }

        public bool ContainsFile(string path)
        {
            foreach (DataRow row in FilesToTest.Rows)
            {
                if (string.Equals((string)row[PathColumn], path, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void ClearFiles()
        {
            FilesToTest.Rows.Clear();
            Results.Clear();
            LogFiles.Clear();
        }

        /// <summary>
        /// Processes every listed file with the strategy into a new time-stamped output folder and returns the
        /// log files written. A file that fails is marked as failed and the run goes on.
        /// </summary>
        public async Task<IEnumerable<string>> CompleteTestAsync(Action<string>? updateFile = null)
        {
            var cancellationToken = CancellationToken;
            var logs = new List<string>();
            if (!TestingStrategy.ValidatePreTest())
            {
                return logs;
            }

            Results.Clear();
            Time.Start = DateTime.Now;
            TimeStamp = Time.Start.ToString("yyyy-MM-dd_HH-mm-ss");
            var outputDir = Path.Combine(OutputDirectory, TimeStamp);
            Directory.CreateDirectory(outputDir);

            var rows = FilesToTest.Rows.Cast<DataRow>().ToList();
            int done = 0;
            foreach (var row in rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var path = (string)row[PathColumn];
                updateFile?.Invoke(path);
                try
                {
                    await TestingStrategy.ProcessFileAsync(row, path, TimeStamp, outputDir, Results).ConfigureAwait(true);
                    if (row[OutputColumn] is string log && log.Length > 0)
                    {
                        logs.Add(log);
                    }
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    row[ResultColumn] = Library.Enumerations.eOverallResult.Fail;
                    row[OutputColumn] = ex.Message;
                }
                ProgressChanged?.Invoke(++done, rows.Count);
            }

            Time.Finish = DateTime.Now;
            return logs;
        }
    }
}
