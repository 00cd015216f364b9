/*
 * Holds one biometric record as three optional parts (header, data block, security block) and runs
 * parsing, testing, auto-fixing and reporting across them. Parse walks a byte array from
 * FileStartOffset, passing each part's end index to the next part, and sets Parsed flags that Test
 * later uses to decide which parts to test. Cross-part checks and fixes run only when both header
 * and data block are present and both report the PIV patron format type. Results are stored in
 * each part's Results lists and fields; the summary, report and text formatters read and aggregate
 * them, walking the tree through ForEachComponent or their own loops.
 */
using System.Text;
using System.Xml;
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash.Algorithms;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

/// <summary>
/// <para>
/// This class represents the Biometric Information Record (BIR)
/// that is stored in its normal form without the use of delimiters.
/// As such the BIR must conform to this form in order to be deconstructed.
/// </para>
/// <para>
/// The Biometric Information Record (BIR) structure is defined by ISO/IEC 19785-1 and
/// is composed of a Standard Biometric Header (SBH), a Biometric Data Block (BDB),
/// and a Security Block (SB).
/// </para>
/// <para>
/// During the BIR parsing process, the components of the BIR are created
/// from the specific file to be opened.
/// </para>
/// </summary>
public class BIR
{
    /// <summary>
    /// Set on the first read of FileUnderTest_SHA2_512_Hash and not cleared anywhere in this class.
    /// A later change to FileUnderTestPath or to the file keeps returning the first value,
    /// including the failure text if the file was missing at that time.
    /// </summary>
    private string? _cachedHash; // Cache for hash computation

    /// <summary>
    /// Default constructor for BIR
    /// </summary>
    public BIR()
    {
        // Every part starts as null. Callers assign the header, data block and security block they
        // expect before calling Parse, because each parse step skips a null part.
        SBH = null;
        BDB = null;
        SB = null;
    }



    /// <summary>
    /// Gets or sets the Biometric Data Block, which contains
    /// the biometric data captured from a biometric sensor
    /// and that may be processed by a biometric algorithm.
    /// The biometric data may include metadata associated
    /// with the captured sample.
    /// </summary>
    public DataFormat? BDB { get; set; }

    /// <summary>
    /// Gets or sets the file start offset.
    /// </summary>
    /// <value>
    /// The file start offset.
    /// </value>
    public ulong FileStartOffset { get; set; } // To ignore bytes at the beginning of the file

    /// <summary>
    /// Gets the file under test SHA2_512_Hash value.
    /// </summary>
    /// <value>
    /// The file under test SHA2_512_Hash value.
    /// </value>
    public string FileUnderTest_SHA2_512_Hash
    {
        get
        {
            // The hash is computed lazily and only once. The whole file is read on the first
            // access, and later calls from ToString, ToStringAsync and ToStringCompactAsync reuse
            // the cached string.
            if (_cachedHash == null)
            {
                // A null or missing path stores the placeholder text instead of a hash, so the
                // report still prints a line at this point rather than failing.
                if (File.Exists(FileUnderTestPath))
                {
                    Sha2_512 hash = new();
                    hash.ComputeFile(FileUnderTestPath);
                    _cachedHash = hash.HashSummary;
                }
                else
                {
                    _cachedHash = "Unable to compute Hash Algorithm";
                }
            }
            return _cachedHash;
        }
    }

    /// <summary>
    /// Gets or sets the file under test path.
    /// </summary>
    /// <value>
    /// The file under test path.
    /// </value>
    public string FileUnderTestPath { get; set; }

    /// <summary>
    /// Returns all fields.
    /// </summary>
    /// <returns></returns>
    public List<Field> GetAllFields
    {
        get
        {
            // Builds a new list on every access, in the order header, data block, security block.
            // A part that is null, or whose field list is null, is skipped, so a record with no
            // parts yields an empty list.
            List<Field> retList = [];

            if (SBH is { GetAllFields: not null })
            {
                retList.AddRange(SBH.GetAllFields);
            }

            if (BDB is { GetAllFields: not null })
            {
                retList.AddRange(BDB.GetAllFields);
            }

            if (SB is { GetAllFields: not null })
            {
                retList.AddRange(SB.GetAllFields);
            }

            return retList;
        }
    }

    /// <summary>
    /// Overall result of all component results.
    /// </summary>
    public eOverallResult OverallResult
    {
        get
        {
            // Only present parts are added to the list. ResultMapper.AggregateResults decides how
            // an empty list or a mix of results collapses into one value.
            List<eOverallResult> list = [];

            if (SBH != null)
            {
                list.Add(SBH.OverallResult);
            }

            if (BDB != null)
            {
                list.Add(BDB.OverallResult);
            }

            if (SB != null)
            {
                list.Add(SB.OverallResult);
            }

            return ResultMapper.AggregateResults(list);
        }
    }

    /// <summary>
    /// Gets or sets the Security Block.
    /// </summary>
    /// <value>
    /// The security block.
    /// </value>
    public SecurityFormat? SB { get; set; }


    /// <summary>
    /// Gets or sets the Standard Biometric Header, which is the base of a biometric record,
    /// and which contains the metadata to process a BDB.
    /// </summary>
    public PatronFormat? SBH { get; set; }

    /// <summary>
    /// Gets the total size of the record (SBH + BDB + SB).
    /// </summary>
    public ulong Size
    {
        get
        {
            // Sums the lengths of the present parts, and a missing part adds zero. Example: header
            // 12, data block 400 and no security block gives 412.
            ulong totalSize = 0;

            if (SBH != null)
            {
                totalSize += SBH.Length;
            }

            if (BDB != null)
            {
                totalSize += BDB.Length;
            }

            if (SB != null)
            {
                totalSize += SB.Length;
            }

            return totalSize;
        }
    }


    /// <summary>
    /// Auto-fixes the components.
    /// </summary>
    public void AutoFix()
    {
        // Each part first repairs its own fields, so the cross-part fixes below copy values from a
        // data block that has already fixed itself.
        SBH?.AutoFix();
        BDB?.AutoFix();
        SB?.AutoFix();

        // The cross-part fixes dereference both header and data block, so they need both present.
        // AutoFix_IfPossible then limits them further to the PIV patron format.
        if (IsSbhOrBdbNull())
        {
            return;
        }

        AutoFix_IfPossible();
    }

    /// <summary>
    /// Clears all results.
    /// </summary>
    public void ClearResults()
    {
        // Only present parts are cleared. Parse calls this first so that results from an earlier
        // parse do not pile up with new ones.
        SBH?.ClearResults();
        BDB?.ClearResults();
        SB?.ClearResults();
    }

    /// <summary>
    /// Gets the SBH and BDB templates.
    /// </summary>
    public void GetTemplate()
    {
        // No template step is asked of the security block; only the header and data block request
        // theirs.
        SBH?.GetTemplate();
        BDB?.GetTemplate();
    }

    /// <summary>
    /// Gets a concise test result of the overall test findings.
    /// </summary>
    /// <param name="progress">Optional progress reporter.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Task containing the test summary string.</returns>
    public async Task<string> GetTestSummaryAsync(IProgress<int>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // All summary work runs on a thread-pool task. The token is checked before each section,
        // so cancellation ends the task with OperationCanceledException between sections, not
        // partway through one.
        return await Task.Run(() =>
        {
            StringBuilder sb = new();

            cancellationToken.ThrowIfCancellationRequested();
            // Progress climbs 10, 20, 40, then 60 only when issue analysis runs, then 80, 90 and
            // 100.
            progress?.Report(10);

            AppendTestResultsHeader(sb);

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(20);

            AppendComponentStatus(sb);

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(40);

            AppendResultDistribution(sb);

            // Conditionally execute the time-consuming issue analysis.
            if (HasIssues())
            {
                cancellationToken.ThrowIfCancellationRequested();
                progress?.Report(60);

                // Issue analysis makes two full passes over every field and result through
                // ForEachComponent, plus one reflection pass per part. It is skipped when the
                // record has no warnings, errors or criticals.
                AppendIssueAnalysis(sb);
            }

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(80);

            AppendFieldCoverage(sb);

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(90);

            AppendRepresentationSummary(sb);

            // This closing break ends the block that AppendTestResultsHeader opened with its own
            // section breaks.
            sb.AppendLine(StringMarkup.SectionBreak);

            progress?.Report(100);

            return sb.ToString();
        }, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Makes report.
    /// </summary>
    /// <param name="filePath">Absolute path to the file under test. SHA-512 hash maybe computed from this path.</param>
    /// <param name="logPath">Absolute path to the results file (relative or absolute). This may not be used for hashing.</param>
    /// <remarks>
    /// Do not conflate the two paths. <paramref name="logPath"/> MUST NOT be treated as a filesystem target for file-hash functions — only <paramref name="filePath"/> should be used for file I/O (existence, reading, computing hashes).
    /// </remarks>
    public Report MakeReport(string filePath, string logPath)
    {
        // Each count is a total across all present parts. A null part adds nothing, so a record
        // with no parts reports zero in every category.
        int pass = 0;
        int message = 0;
        int warning = 0;
        int error = 0;
        int critical = 0;

        if (SBH != null)
        {
            pass += SBH.TotalPassResults;
            message += SBH.TotalMessageResults;
            warning += SBH.TotalWarningResults;
            error += SBH.TotalErrorResults;
            critical += SBH.TotalCriticalResults;
        }

        if (BDB != null)
        {
            pass += BDB.TotalPassResults;
            message += BDB.TotalMessageResults;
            warning += BDB.TotalWarningResults;
            error += BDB.TotalErrorResults;
            critical += BDB.TotalCriticalResults;
        }

        if (SB != null)
        {
            pass += SB.TotalPassResults;
            message += SB.TotalMessageResults;
            warning += SB.TotalWarningResults;
            error += SB.TotalErrorResults;
            critical += SB.TotalCriticalResults;
        }

        // Neither path is read or opened in this method; filePath goes first and logPath last in
        // the Report arguments. OverallResult is computed fresh from the parts at this point.
        return new Report(
            filePath,
            OverallResult,
            pass,
            message,
            warning,
            error,
            critical,
            logPath);
    }

    /// <summary>
    /// Parses the specified data array to a BIR.
    /// </summary>
    /// <param name="data">The data parameter to be parsed</param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public void Parse(byte[] data)
    {
        // A null array is rejected before ClearResults runs, so existing results stay in place in
        // that case.
        if (data == null) throw new ArgumentNullException(nameof(data));

        // Clearing first makes the results after this call reflect only this parse, not earlier
        // ones.
        ClearResults();

        try
        {
            // Parsing starts at FileStartOffset, so earlier bytes are ignored. Each step returns
            // the index the next step starts from. That index comes from the part's own Parse, or
            // is left unchanged when the part is null, its header is not found, or parsing throws.
            // Example: offset 0, header parse returns 88, data block parse returns 1200, so the
            // security block is read from 1200.
            ulong index = FileStartOffset;

            index = ParseStandardBiometricHeader(data, index);
            index = ParseBiometricDataBlock(data, index);
            ParseSecurityBlock(data, index);
        }
        catch (Exception ex)
        {
            // Each step catches its own exceptions. This handler covers anything that escapes them
            // and records the message as a Critical parse result on every present part.
            HandleParseException(ex);
        }
    }

    /// <summary>
    /// Tests the file's data according to the standard.
    /// </summary>
    public void Test()
    {
        try
        {
            // A part is tested only when it holds data and Parse set its Parsed flag. A part whose
            // header was not found, or whose parse threw, keeps Parsed false and is skipped.
            if (SBH is { DataLength: not 0, Parsed: true })
            {
                SBH.Test();
            }

            if (BDB is { DataLength: not 0, Parsed: true })
            {
                BDB.Test();
                // The length cross-check writes its result onto the header's specified data block
                // length field. It sits inside the data block guard, after BDB.Test.
                Test_Bdb_Length();
            }

            if (SB is { DataLength: not 0, Parsed: true })
            {
                SB.Test();
                Test_Sb_Length();
            }

            // The PIV cross-checks compare header fields with data block values, so they need both
            // parts. A missing part also fails the type gate inside
            // Test_Cbeff_Patron_Format_Piv_L2_If_Possible.
            if (IsSbhOrBdbNull())
            {
                return;
            }

            Test_Cbeff_Patron_Format_Piv_L2_If_Possible();
        }
        catch (Exception ex)
        {
            // An exception stops the remaining tests. The exception type and message are recorded
            // as a Critical parse result on every present part, so the failure shows in each
            // part's output instead of leaving this method.
            string errorMessage = $"Exception during testing: {ex.GetType().Name} - {ex.Message}";

            SBH?.Results.Add(new Result(
                eLevel.Parse,
                "Test Execution Error",
                eResult.Critical,
                errorMessage));

            BDB?.Results.Add(new Result(
                eLevel.Parse,
                "Test Execution Error",
                eResult.Critical,
                errorMessage));

            SB?.Results.Add(new Result(
                eLevel.Parse,
                "Test Execution Error",
                eResult.Critical,
                errorMessage));
        }
    }

    /// <summary>
    /// Displays the BIR information according to the hosting program.
    /// </summary>
    /// <returns>The formatted BIR details</returns>
    public override string ToString()
    {
        // Use StringBuilder for efficient string manipulation
        StringBuilder sb = new();

        // Add BIR file information
        sb.AppendLine(StringMarkup.SectionBreak);
        // The synchronous layout leaves out the test summary that ToStringAsync inserts. Reading
        // the hash property here may read and hash the whole file on first use.
        sb.AppendLine($"{"File Under Test Path"}:");
        sb.AppendLine(FileUnderTestPath);
        sb.AppendLine("File Under Test SHA2 512 Hash Value:");
        sb.AppendLine(FileUnderTest_SHA2_512_Hash);
        sb.AppendLine(StringMarkup.SectionBreak);

        sb.AppendLine();

        // Add BIR structure information
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"Start of BIR Section"}:");
        sb.AppendLine($"{"BIR Overall Results"}: {OverallResult}");
        sb.AppendLine(StringMarkup.SectionBreak);

        sb.AppendLine();

        // Add overall test result
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"General File Information"}:");
        // Shows each part's Title, or None when the part is absent.
        sb.AppendLine($"{"SBH Present"}: {SBH?.Title ?? "None"}");
        sb.AppendLine($"{"BDB Present"}: {BDB?.Title ?? "None"}");
        sb.AppendLine($"{"SB Present"}: {SB?.Title ?? "None"}");
        sb.AppendLine(StringMarkup.SectionBreak);

        // Add Standard Biometric Header (SBH) results
        if (SBH != null)
        {
            // Each part renders itself through its own ToString. The extra newline leaves a blank
            // line between parts.
            sb.AppendLine($"{SBH}\n");
        }

        // Add Biometric Data Block (BDB) results
        if (BDB != null)
        {
            sb.AppendLine($"{BDB}\n");
        }

        // Add Security Block (SB) results
        if (SB != null)
        {
            sb.AppendLine($"{SB}\n");
        }

        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"End of BIR Section"}");
        sb.AppendLine(StringMarkup.SectionBreak);

        return sb.ToString();
    }

    /// <summary>
    /// Displays the complete BIR information asynchronously.
    /// </summary>
    /// <param name="progress">Optional progress reporter.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>The formatted BIR details.</returns>
    public async Task<string> ToStringAsync(
        IProgress<int>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // Use StringBuilder for efficient string manipulation
        StringBuilder sb = new();

        // Add BIR file information
        sb.AppendLine(StringMarkup.SectionBreak);
        // The layout matches ToString, except that the test summary from GetTestSummaryAsync is
        // placed after the overall result section.
        sb.AppendLine($"{"File Under Test Path"}:");
        sb.AppendLine(FileUnderTestPath);

        sb.AppendLine("File Under Test SHA2 512 Hash Value:");
        sb.AppendLine(FileUnderTest_SHA2_512_Hash);

        sb.AppendLine(StringMarkup.SectionBreak);

        sb.AppendLine();

        // Add BIR structure information
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"Start of BIR Section"}:");
        sb.AppendLine($"{"BIR Overall Results"}: {OverallResult}");
        sb.AppendLine(StringMarkup.SectionBreak);

        // The summary awaited below runs on the thread pool and reports through the given progress
        // reporter. Cancellation there leaves this method before any part section is added.
        sb.AppendLine();

        // Add overall test result asynchronously
        sb.AppendLine(await GetTestSummaryAsync(progress, cancellationToken));

        sb.AppendLine();

        // Add overall test result
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"General File Information"}:");
        sb.AppendLine($"{"SBH Present"}: {SBH?.Title ?? "None"}");
        sb.AppendLine($"{"BDB Present"}: {BDB?.Title ?? "None"}");
        sb.AppendLine($"{"SB Present"}: {SB?.Title ?? "None"}");
        sb.AppendLine(StringMarkup.SectionBreak);

        // Add SBH results
        if (SBH != null)
        {
            sb.AppendLine($"{SBH}\n");
        }

        // Add BDB results
        if (BDB != null)
        {
            sb.AppendLine($"{BDB}\n");
        }

        // Add SB results
        if (SB != null)
        {
            sb.AppendLine($"{SB}\n");
        }

        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"End of BIR Section"}");
        sb.AppendLine(StringMarkup.SectionBreak);

        return sb.ToString();
    }

    /// <summary>
    /// Converts the BIR to a compact text format asynchronously,
    /// showing only failures by default (passes can be optionally included).
    /// </summary>
    /// <param name="showPassingTests">Whether to include passing tests in the output</param>
    /// <param name="progress">Optional progress reporter</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Compact text representation of the BIR with only failures/warnings</returns>
    public async Task<string> ToStringCompactAsync(
        bool showPassingTests = false,
        IProgress<int>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // Runs on a thread-pool task. The lambda is async because it awaits the test summary
        // inside it.
        return await Task.Run(async () =>
        {
            StringBuilder sb = new();

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(5);

            // Header
            sb.AppendLine("-----------------------------------------------------------");
            // The short header shows the path, the cached or newly computed hash and the overall
            // result before any part section.
            sb.AppendLine($"FILE: {FileUnderTestPath}");
            sb.AppendLine($"Hash: {FileUnderTest_SHA2_512_Hash}");
            sb.AppendLine($"Overall: {OverallResult}");
            sb.AppendLine("-----------------------------------------------------------");
            sb.AppendLine();

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(10);

            // Test results summary
            sb.AppendLine(await GetTestSummaryAsync(progress, cancellationToken).ConfigureAwait(false));

            (int passResults, int messageResults, int warningResults, int errorResults, int criticalResults) =
                GetResultCounts();

            // Totals across the three parts, written with an empty indent as the top-level count
            // line of the compact output.
            sb.AppendLine(CompactFormatter.ResultSummary(
                "",
                passResults,
                messageResults,
                warningResults,
                errorResults,
                criticalResults));
            sb.AppendLine();

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(20);

            // Format each component in compact style
            if (SBH != null)
            {
                // Each present part gets a header line with its result and byte length, followed
                // by a tree from its own formatter. showPassingTests decides whether Ok and
                // Message results are listed or only warnings, errors and criticals.
                sb.AppendLine(CompactFormatter.ComponentHeader(
                    "Standard Biometric Header",
                    SBH.OverallResult,
                    SBH.Length
                ));
                // The header tree starts from indent level 1; the formatter builds every deeper
                // prefix from that.
                sb.Append(FormatPatronFormat(SBH, showPassingTests));
                sb.AppendLine();
            }

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(40);

            if (BDB != null)
            {
                sb.AppendLine(CompactFormatter.ComponentHeader("Biometric Data Block", BDB.OverallResult, BDB.Length));
                sb.Append(FormatDataFormat(BDB, showPassingTests));
                sb.AppendLine();
            }

            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(80);

            if (SB != null)
            {
                sb.AppendLine(CompactFormatter.ComponentHeader("Security Block", SB.OverallResult, SB.Length));
                sb.Append(FormatSecurityFormat(SB, showPassingTests));
                sb.AppendLine();
            }

            // Progress moves from 80 to 100 with no checkpoint after the security block, which is
            // the last section.
            progress?.Report(100);

            return sb.ToString();
        }, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Xmls the document.
    /// </summary>
    public string ToXmlDocument()
    {
        // Set up XML writer settings
        XmlWriterSettings settings = new()
        {
            Indent = true,
            IndentChars = "    ",
            Encoding = Encoding.UTF8
        };

        // Write the XML to a StringWriter
        using StringWriter stringWriter = new();
        using XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings);

        BDB.ToXDocument().WriteTo(xmlWriter);

        // Flush the writer to ensure all content is written
        xmlWriter.Flush();

        // Output the XML string
        return stringWriter.GetStringBuilder().ToString();
    }

    /// <summary>
    /// Reads the three issue totals by property name through reflection, so any part type can be
    /// passed. A missing property counts as zero. Parts with no warnings, errors or criticals are
    /// left out of the dictionary. Example: 2 errors, 0 criticals and 3 warnings store 5 under the
    /// given name.
    /// </summary>
    private static void AddComponentIssueCount(
        object component,
        string name,
        ref Dictionary<string, int> issuesByComponent)
    {
        // Use reflection to get the issue totals of the component
        PropertyInfo? errorProperty = component.GetType().GetProperty("TotalErrorResults");
        PropertyInfo? criticalProperty = component.GetType().GetProperty("TotalCriticalResults");
        PropertyInfo? warningProperty = component.GetType().GetProperty("TotalWarningResults");

        int errors = (int)(errorProperty?.GetValue(component) ?? 0);
        int criticals = (int)(criticalProperty?.GetValue(component) ?? 0);
        int warnings = (int)(warningProperty?.GetValue(component) ?? 0);

        int totalIssues = errors + criticals + warnings;

        if (totalIssues > 0)
        {
            issuesByComponent[name] = totalIssues;
        }
    }

    /// <summary>
    /// Adds a Critical parse result that shows the expected header bytes as hex and the index where
    /// they were looked for. The title is built from componentName.
    /// </summary>
    private static void AddHeaderNotFoundError(
        List<Result> results,
        string componentName,
        byte[] expectedHeader,
        ulong expectedIndex)
    {
        string errorMessage = $"The expected header {Hex.NiceHexString(expectedHeader)} " +
                              $"was not found at byte index {expectedIndex}.";

        results.Add(new Result(
            eLevel.Parse,
            "Unable to Parse " + componentName + ". ",
            eResult.Critical,
            errorMessage));
    }

    /// <summary>
    /// Adds a Critical result to any part whose Results property returns a List&lt;Result&gt;. A
    /// null part, or a type without such a property, is left untouched with no result added.
    /// </summary>
    private static void AddParseErrorToComponent(object? component, string errorMessage)
    {
        if (component == null)
        {
            return;
        }

        // Use reflection to get the Results property
        PropertyInfo? resultsProperty = component.GetType().GetProperty("Results");

        if (resultsProperty?.GetValue(component) is List<Result> results)
        {
            results.Add(new Result(
                eLevel.Parse,
                "BIR Parse Error",
                eResult.Critical,
                errorMessage));
        }
    }

    /// <summary>
    /// Renders the data block as a tree: the count summary, then component issues, the general
    /// header, and each representation numbered from 1. Separator lines with ¦ go only between
    /// siblings, so the last branch ends without a trailing connector line.
    /// </summary>
    private static string FormatDataFormat(DataFormat bdb, bool showPassingTests)
    {
        StringBuilder sb = new();
        string indent = CompactFormatter.GetIndent(1);

        sb.AppendLine(CompactFormatter.ResultSummary(
            indent,
            bdb.TotalPassResults,
            bdb.TotalMessageResults,
            bdb.TotalWarningResults,
            bdb.TotalErrorResults,
            bdb.TotalCriticalResults));

        sb.AppendLine($"{indent}¦");

        // Component-level issues
        string compIssues = CompactFormatter.IssuesOnly(indent, bdb.Results, false);
        if (!string.IsNullOrEmpty(compIssues))
        {
            sb.AppendLine($"{indent}+- Component Issues:");
            string prefix = CompactFormatter.GetTreePrefix(indent, false);
            // IssuesOnly indents its lines with the plain indent. Replacing every occurrence of
            // that indent with the tree prefix moves those lines under the Component Issues
            // branch.
            sb.Append(compIssues.Replace(indent, prefix));
            sb.AppendLine($"{indent}¦");
        }

        bool hasHeader = bdb.GeneralHeader != null;
        bool hasReps = bdb.Representations.Count > 0;

        if (hasHeader)
        {
            string headerPrefix = hasReps ? "+-" : "+-";
            sb.AppendLine($"{indent}{headerPrefix} General Header [{bdb.GeneralHeader!.OverallResult}] ({bdb.GeneralHeader.Length} bytes):");
            // The header is drawn at indent level 2. isLast is true only when no representations
            // follow, which lets FormatHeader close its continuation column.
            sb.Append(FormatHeader(bdb.GeneralHeader, 2, showPassingTests, isLast: !hasReps));

            // Add spacing only if we have representations coming
            if (hasReps)
            {
                sb.AppendLine($"{indent}¦");
            }
        }

        if (hasReps)
        {
            sb.AppendLine($"{indent}+- Representations ({bdb.Representations.Count}):");
            // All representations share a prefix computed as a last branch, because
            // Representations is the final child of the data block.
            string repParentIndent = CompactFormatter.GetTreePrefix(indent, true);

            for (int i = 0; i < bdb.Representations.Count; i++)
            {
                Representation rep = bdb.Representations[i];
                bool isLastRep = (i == bdb.Representations.Count - 1);
                string repPrefix = isLastRep ? "+-" : "+-";

                // Representations are numbered from 1 in the output, matching the Rep numbering
                // that ForEachComponent uses for issue keys.
                sb.AppendLine($"{repParentIndent}{repPrefix} Rep {i + 1} [{rep.OverallResult}] ({rep.Length} bytes)");
                sb.Append(FormatRepresentation(rep, repParentIndent, showPassingTests, isLastRep));

                if (!isLastRep)
                {
                    sb.AppendLine($"{repParentIndent}¦");
                }
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Renders one extended data area: a test count line, then the area's own Warning, Error and
    /// Critical results, then its fields. parentIndent and isLastExt together decide whether the
    /// vertical continuation column is drawn. Example: 4 pass and 1 error print "Tests: 4 pass, 1
    /// error (5 total)".
    /// </summary>
    private static string FormatExtendedData(
        ExtendedData ext,
        string parentIndent,
        bool showPassingTests,
        bool isLastExt = false)
    {
        StringBuilder sb = new();

        // Get the proper tree prefix based on whether this is the last extended data item
        string treePrefix = CompactFormatter.GetTreePrefix(parentIndent, isLastExt);

        // Check if there are any tests to perform
        var totalTests = ext.TotalPassResults + ext.TotalMessageResults + ext.TotalWarningResults +
                         ext.TotalErrorResults + ext.TotalCriticalResults;

        sb.AppendLine($"{treePrefix}+- Tests: {ext.TotalPassResults} pass" +
                      (ext.TotalMessageResults > 0 ? $", {ext.TotalMessageResults} message" : "") +
                      (ext.TotalWarningResults > 0 ? $", {ext.TotalWarningResults} warn" : "") +
                      (ext.TotalErrorResults > 0 ? $", {ext.TotalErrorResults} error" : "") +
                      (ext.TotalCriticalResults > 0 ? $", {ext.TotalCriticalResults} critical" : "") +
                      $" ({totalTests} total)");

        sb.AppendLine($"{treePrefix}¦");

        // Component-level issues for Extended Data
        List<Result> extIssues = ext.Results.Where(r =>
            r.Results is eResult.Warning or eResult.Error or eResult.Critical).ToList();

        if (extIssues.Count > 0)
        {
            sb.AppendLine($"{treePrefix}+- Extended Data Issues:");
            string extIssuesPrefix = CompactFormatter.GetTreePrefix(treePrefix, false);

            foreach (Result result in extIssues)
            {
                // Critical gets a double cross and Error a single cross. Anything else here is a
                // Warning, because the filter above lets through only these three kinds.
                string icon = result.Results == eResult.Critical ? "✗✗" :
                    result.Results == eResult.Error ? "✗" : "⚠";

                string resultStr = result.Results.ToString();

                sb.AppendLine($"{extIssuesPrefix}+- {icon} [{resultStr}] {result.Test}");

                if (!string.IsNullOrEmpty(result.Message))
                {
                    sb.AppendLine($"{extIssuesPrefix}   {result.Message}");
                }
            }

            sb.AppendLine($"{treePrefix}¦");
        }

        // Format fields with both results AND component-level issues
        if (ext.Fields.Count > 0)
        {
            sb.AppendLine($"{treePrefix}+- Fields ({ext.Fields.Count}):");
            // Fields are the last child of the extended data branch, so their children use the
            // closing continuation.
            string fieldParentIndent = CompactFormatter.GetTreePrefix(treePrefix, true);

            for (int j = 0; j < ext.Fields.Count; j++)
            {
                Field field = ext.Fields[j];
                bool isLastField = (j == ext.Fields.Count - 1);

                // USE the new FormatFieldWithIndent which includes ALL results
                sb.Append(FormatFieldWithIndent(field, fieldParentIndent, showPassingTests, isLastField));

                // SIMPLIFIED spacing: Only add separator between fields, not after the last one
                if (!isLastField)
                {
                    sb.AppendLine($"{fieldParentIndent}¦");
                }
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Field renderer used only by FormatSecurityFormat. Unlike FormatFieldWithIndent, it takes an
    /// indent level and leaves the header line and data display to CompactFormatter.Field, with a
    /// 32-byte display cap.
    /// </summary>
    private static string FormatField(Field field, int indentLevel, bool showPassingTests, bool isLast = false)
    {
        StringBuilder sb = new();
        string indent = CompactFormatter.GetIndent(indentLevel);

        // Field header line
        sb.AppendLine(CompactFormatter.Field(
            indent,
            field.FieldName,
            field.Data,
            field.OverallResult,
            isLast,
            32)); // max byte display

        // Format test results
        string fieldIndent = CompactFormatter.GetTreePrefix(indent, isLast);

        // With showPassingTests, every result is listed in stored order. Otherwise only Warning,
        // Error and Critical results are listed. In both cases isLast marks the final listed item
        // so its connector closes the branch.
        if (showPassingTests)
        {
            // Show all tests when requested
            for (int i = 0; i < field.Results.Count; i++)
            {
                Result r = field.Results[i];
                bool isLastTest = (i == field.Results.Count - 1);

                sb.AppendLine(CompactFormatter.TestResult(
                    fieldIndent,
                    r.Test,
                    r.Results,
                    r.Message,
                    isLastTest));
            }
        }
        else
        {
            // Show only failures
            List<Result> failures = field.Results.Where(r =>
                r.Results is eResult.Warning or eResult.Error or eResult.Critical).ToList();

            for (int i = 0; i < failures.Count; i++)
            {
                Result r = failures[i];
                bool isLastFailure = (i == failures.Count - 1);

                sb.AppendLine(CompactFormatter.TestResult(
                    fieldIndent,
                    r.Test,
                    r.Results,
                    r.Message,
                    isLastFailure));
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Formats a field badge with the correct tree continuation for any nesting depth
    /// </summary>
    private static string FormatFieldWithIndent(
        Field field,
        string parentIndent,
        bool showPassingTests,
        bool isLast = false)
    {
        // Builds one field entry: a line with an icon and the field data, an optional count
        // summary, then the individual results as children of that line.
        StringBuilder sb = new();

        // Format field header with correct tree continuation
        string resultIcon = field.OverallResult switch
        {
            eOverallResult.Pass => "✓",
            eOverallResult.Fail => "✗",
            eOverallResult.Warning => "⚠",
            _ => ""
        };

        // Determine the tree connector for this field
        string fieldPrefix = isLast ? "+-" : "+-";

        // Format the field header line with its own tree prefix
        string displayData = field.Data == null || field.Data.Length == 0
            ? "(empty)"
            : field.Data.Length > 32
                ? $"0x{Hex.ByteArrayToHexString(field.Data.Take(32).ToArray())}... ({field.Data.Length} bytes)"
                : $"0x{Hex.ByteArrayToHexString(field.Data)}";

        // Data longer than 32 bytes shows only its first 32 bytes as hex, followed by the full
        // length. For example, a 40-byte field prints 64 hex digits, an ellipsis and "(40 bytes)".
        // Null or zero-length data prints "(empty)".
        sb.AppendLine($"{parentIndent}{fieldPrefix} {resultIcon} {field.FieldName}: {displayData}");

        // Format test results - these are CHILDREN of this field
        // CRITICAL: Calculate the continuation prefix based on whether THIS field is last
        string fieldContinuation = CompactFormatter.GetTreePrefix(parentIndent, isLast);

        // Show summary line if field has tests
        int totalTests = field.Results?.Count ?? 0;
        // Each result kind is counted separately, while totalTests counts every result. The
        // all-passed wording below is therefore used only when every result is Ok.
        int passTests = field.Results?.Count(r => r.Results == eResult.Ok) ?? 0;
        int messages = field.Results?.Count(r => r.Results == eResult.Message) ?? 0;
        int warnings = field.Results?.Count(r => r.Results == eResult.Warning) ?? 0;
        int errors = field.Results?.Count(r => r.Results == eResult.Error) ?? 0;
        int criticals = field.Results?.Count(r => r.Results == eResult.Critical) ?? 0;

        bool hasIssues = showPassingTests ? totalTests > 0 : (warnings > 0 || errors > 0 || criticals > 0);

        // Display test count summary if field has tests
        if (totalTests > 0)
        {
            List<string> parts = [];

            if (passTests > 0)
            {
                parts.Add($"{passTests} pass");
            }

            if (messages > 0)
            {
                parts.Add($"{messages} message");
            }

            if (warnings > 0)
            {
                parts.Add($"{warnings} warning");
            }

            if (errors > 0)
            {
                parts.Add($"{errors} error");
            }

            if (criticals > 0)
            {
                parts.Add($"{criticals} critical");
            }

            // Example: results Ok, Ok, Warning give the parts "2 pass" and "1 warning" and the
            // text "3 tests performed. 2 pass. 1 warning." A single Ok gives "1 test performed. 1
            // passed."
            string testSummary = totalTests == passTests
                ? $"{totalTests} test{(totalTests == 1 ? "" : "s")} performed. {passTests} passed."
                : $"{totalTests} test{(totalTests == 1 ? "" : "s")} performed. {string.Join(". ", parts)}.";

            string summaryPrefix = hasIssues ? "+-" : "+-";
            sb.AppendLine($"{fieldContinuation}{summaryPrefix} {testSummary}");
        }

        // Show individual tests
        if (showPassingTests)
        {
            for (int i = 0; i < field.Results.Count; i++)
            {
                Result r = field.Results[i];
                bool isLastTest = (i == field.Results.Count - 1);
                string testPrefix = isLastTest ? "+-" : "+-";

                // Each result kind has its own icon; any other kind prints no icon.
                string testIcon = r.Results switch
                {
                    eResult.Ok => "✓",
                    eResult.Message => "ℹ",
                    eResult.Warning => "⚠",
                    eResult.Error => "✗",
                    eResult.Critical => "✗✗",
                    _ => ""
                };

                string resultStr = r.Results.ToString();
                sb.AppendLine($"{fieldContinuation}{testPrefix} {testIcon} [{resultStr}] {r.Test}");

                // Add message if present
                if (!string.IsNullOrEmpty(r.Message))
                {
                    // A message line continues the column of its test, and the column is blank
                    // when the test is the last child. This keeps nested trees aligned at any
                    // depth.
                    string msgContinuation = CompactFormatter.GetTreePrefix(fieldContinuation, isLastTest);
                    sb.AppendLine($"{msgContinuation}   {r.Message}");
                }
            }
        }
        else
        {
            List<Result> failures = field.Results!.Where(r =>
                r.Results is eResult.Warning or eResult.Error or eResult.Critical).ToList();

            for (int i = 0; i < failures.Count; i++)
            {
                Result r = failures[i];
                bool isLastFailure = (i == failures.Count - 1);
                string failurePrefix = isLastFailure ? "+-" : "+-";

                string icon = r.Results == eResult.Critical ? "✗✗" :
                    r.Results == eResult.Error ? "✗" : "⚠";

                string resultStr = r.Results.ToString();
                sb.AppendLine($"{fieldContinuation}{failurePrefix} {icon} [{resultStr}] {r.Test}");

                // Add message if present
                if (!string.IsNullOrEmpty(r.Message))
                {
                    string msgContinuation = CompactFormatter.GetTreePrefix(fieldContinuation, isLastFailure);
                    sb.AppendLine($"{msgContinuation}   {r.Message}");
                }
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Format a Header (General Header for BDB)
    /// </summary>
    private static string FormatHeader(Header header, int indentLevel, bool showPassingTests, bool isLast = false)
    {
        // Renders the general header with the same layout as a representation: tests line,
        // header-level issues, then fields. The parent prefix is built from the indent one level
        // up, so indentLevel 2 builds on GetIndent(1).
        StringBuilder sb = new();

        // Get the parent indent (one level up from this component's header)
        string parentIndent = CompactFormatter.GetTreePrefix(
            CompactFormatter.GetIndent(indentLevel - 1),
            isLast);

        // Summary line for the component
        sb.AppendLine($"{parentIndent}+- Tests: {header.TotalPassResults} pass" +
                      (header.TotalMessageResults > 0 ? $", {header.TotalMessageResults} message" : "") +
                      (header.TotalWarningResults > 0 ? $", {header.TotalWarningResults} warn" : "") +
                      (header.TotalErrorResults > 0 ? $", {header.TotalErrorResults} error" : "") +
                      (header.TotalCriticalResults > 0 ? $", {header.TotalCriticalResults} critical" : "") +
                      $" ({header.TotalPassResults + header.TotalMessageResults + header.TotalWarningResults + header.TotalErrorResults + header.TotalCriticalResults} total)");

        sb.AppendLine($"{parentIndent}¦");

        // Component-level issues (NOT field-level)
        List<Result> headerIssues = header.Results.Where(r =>
            r.Results is eResult.Warning or eResult.Error or eResult.Critical).ToList();

        // Only header-level results are listed here. Field results appear under each field through
        // FormatFieldWithIndent.
        if (headerIssues.Count > 0)
        {
            sb.AppendLine($"{parentIndent}+- Header Issues:");
            string issuesIndent = CompactFormatter.GetTreePrefix(parentIndent, false);

            foreach (Result result in headerIssues)
            {
                string resultIcon = result.Results == eResult.Critical ? "✗✗" :
                    result.Results == eResult.Error ? "✗" : "⚠";

                string resultStr = result.Results.ToString();
                sb.AppendLine($"{issuesIndent}+- {resultIcon} [{resultStr}] {result.Test}");

                if (!string.IsNullOrEmpty(result.Message))
                {
                    sb.AppendLine($"{issuesIndent}   {result.Message}");
                }
            }

            sb.AppendLine($"{parentIndent}¦");
        }

        // Format fields with both results AND component-level issues
        sb.AppendLine($"{parentIndent}+- Fields ({header.Fields.Count}):");
        // Fields are the last child of the header branch, so their children use the closing
        // continuation.
        string fieldParentIndent = CompactFormatter.GetTreePrefix(parentIndent, true);

        for (int i = 0; i < header.Fields.Count; i++)
        {
            Field field = header.Fields[i];
            bool isLastField = (i == header.Fields.Count - 1);

            // USE the new FormatFieldWithIndent which includes ALL results
            sb.Append(FormatFieldWithIndent(field, fieldParentIndent, showPassingTests, isLastField));

            // SIMPLIFIED spacing: Only add separator between fields, not after the last one
            if (!isLastField)
            {
                sb.AppendLine($"{fieldParentIndent}¦");
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Format a PatronFormat (SBH for CBEFF PatronFormat headers)
    /// </summary>
    private static string FormatPatronFormat(PatronFormat sbh, bool showPassingTests)
    {
        // Same layout as the general header, but rooted at indent level 1 with a ResultSummary
        // line, because the header is a top-level part in the compact output.
        StringBuilder sb = new();
        string indent = CompactFormatter.GetIndent(1);

        sb.AppendLine(CompactFormatter.ResultSummary(
            indent,
            sbh.TotalPassResults,
            sbh.TotalMessageResults,
            sbh.TotalWarningResults,
            sbh.TotalErrorResults,
            sbh.TotalCriticalResults));

        sb.AppendLine($"{indent}¦");

        // Component-level issues
        List<Result> issues = sbh.Results.Where(r =>
            r.Results is eResult.Warning or eResult.Error or eResult.Critical).ToList();

        if (issues.Count > 0)
        {
            sb.AppendLine($"{indent}+- Component Issues:");
            // Issue lines hang from an open continuation, because the Fields branch always follows
            // them.
            string issuesIndent = CompactFormatter.GetTreePrefix(indent, false);

            foreach (Result result in issues)
            {
                string icon = result.Results == eResult.Critical ? "✗✗" :
                    result.Results == eResult.Error ? "✗" : "⚠";

                string resultStr = result.Results.ToString();
                sb.AppendLine($"{issuesIndent}+- {icon} [{resultStr}] {result.Test}");

                if (!string.IsNullOrEmpty(result.Message))
                {
                    sb.AppendLine($"{issuesIndent}   {result.Message}");
                }
            }

            sb.AppendLine($"{indent}¦");
        }

        // Format fields with both results AND component-level issues
        sb.AppendLine($"{indent}+- Fields ({sbh.Fields.Count}):");
        string fieldIndent = CompactFormatter.GetTreePrefix(indent, true);

        for (int i = 0; i < sbh.Fields.Count; i++)
        {
            Field field = sbh.Fields[i];
            bool isLast = (i == sbh.Fields.Count - 1);

            // USE the new FormatFieldWithIndent which includes ALL results
            sb.Append(FormatFieldWithIndent(field, fieldIndent, showPassingTests, isLast));

            // SIMPLIFIED spacing: Only add separator between fields, not after the last one
            if (!isLast)
            {
                sb.AppendLine($"{fieldIndent}¦");
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Format a Representation with component-level issues
    /// </summary>
    private static string FormatRepresentation(
        Representation rep,
        string parentIndent,
        bool showPassingTests,
        bool isLastRep = false)
    {
        // Renders one representation: tests line, its own issues, its fields, then any extended
        // data areas nested under it.
        StringBuilder sb = new();

        // Get the proper tree prefix based on whether this is the last representation
        string treePrefix = CompactFormatter.GetTreePrefix(parentIndent, isLastRep);

        sb.AppendLine($"{treePrefix}+- Tests: {rep.TotalPassResults} pass" +
                      (rep.TotalMessageResults > 0 ? $", {rep.TotalMessageResults} message" : "") +
                      (rep.TotalWarningResults > 0 ? $", {rep.TotalWarningResults} warn" : "") +
                      (rep.TotalErrorResults > 0 ? $", {rep.TotalErrorResults} error" : "") +
                      (rep.TotalCriticalResults > 0 ? $", {rep.TotalCriticalResults} critical" : "") +
                      $" ({rep.TotalPassResults + rep.TotalMessageResults + rep.TotalWarningResults + rep.TotalErrorResults + rep.TotalCriticalResults} total)");

        sb.AppendLine($"{treePrefix}¦");

        // Component-level issues for Representation
        List<Result> repIssues = rep.Results.Where(r =>
            r.Results is eResult.Warning or eResult.Error or eResult.Critical).ToList();

        if (repIssues.Count > 0)
        {
            sb.AppendLine($"{treePrefix}+- Representation Issues:");
            string repIssuesIndent = CompactFormatter.GetTreePrefix(treePrefix, false);

            foreach (Result result in repIssues)
            {
                string icon = result.Results == eResult.Critical ? "✗✗" :
                    result.Results == eResult.Error ? "✗" : "⚠";

                string resultStr = result.Results.ToString();
                sb.AppendLine($"{repIssuesIndent}+- {icon} [{resultStr}] {result.Test}");

                if (!string.IsNullOrEmpty(result.Message))
                {
                    sb.AppendLine($"{repIssuesIndent}   {result.Message}");
                }
            }

            sb.AppendLine($"{treePrefix}¦");
        }

        // Format fields with both results AND component-level issues
        bool hasExtendedData = rep.ExtendedDataAreas.Count > 0;
        string fieldConnector = hasExtendedData ? "+-" : "+-";
        sb.AppendLine($"{treePrefix}{fieldConnector} Fields ({rep.Fields.Count}):");
        // Passing !hasExtendedData keeps the vertical bar beside the fields when extended data
        // areas come after them, and closes it when the fields are the last child.
        string fieldIndent = CompactFormatter.GetTreePrefix(treePrefix, !hasExtendedData);

        for (int i = 0; i < rep.Fields.Count; i++)
        {
            Field field = rep.Fields[i];
            bool isLast = (i == rep.Fields.Count - 1);

            // USE the new FormatFieldWithIndent which includes ALL results
            sb.Append(FormatFieldWithIndent(field, fieldIndent, showPassingTests, isLast));

            // SIMPLIFIED spacing: Only add separator between fields, not after the last one
            if (!isLast)
            {
                sb.AppendLine($"{fieldIndent}¦");
            }
        }

        // Extended Data Areas
        if (hasExtendedData)
        {
            // Extended data areas are the last child of the representation, so their prefix is
            // computed as last. Each area is numbered from 1.
            sb.AppendLine($"{treePrefix}¦");
            sb.AppendLine($"{treePrefix}+- Extended Data Areas ({rep.ExtendedDataAreas.Count}):");
            string extIndent = CompactFormatter.GetTreePrefix(treePrefix, true);

            for (int i = 0; i < rep.ExtendedDataAreas.Count; i++)
            {
                ExtendedData ext = rep.ExtendedDataAreas[i];
                bool isLast = (i == rep.ExtendedDataAreas.Count - 1);
                string prefix = isLast ? "+-" : "+-";

                sb.AppendLine($"{extIndent}{prefix} Extended Data {i + 1} [{ext.OverallResult}] ({ext.Length} bytes):");
                sb.Append(FormatExtendedData(ext, extIndent, showPassingTests, isLast));

                if (!isLast)
                {
                    sb.AppendLine($"{extIndent}¦");
                }
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Renders the security block. Here the parameter sb is the block and the text goes into
    /// output. FormatField draws the fields at level 2, while fieldIndent is used only for the
    /// separator lines between them.
    /// </summary>
    private static string FormatSecurityFormat(SecurityFormat sb, bool showPassingTests)
    {
        StringBuilder output = new();
        string indent = CompactFormatter.GetIndent(1);

        output.AppendLine(CompactFormatter.ResultSummary(
            indent,
            sb.TotalPassResults,
            sb.TotalMessageResults,
            sb.TotalWarningResults,
            sb.TotalErrorResults,
            sb.TotalCriticalResults));

        output.AppendLine($"{indent}¦");

        // Component-level issues
        string issues = CompactFormatter.IssuesOnly(indent, sb.Results, false);

        if (!string.IsNullOrEmpty(issues))
        {
            // Unlike the other formatters, section headers here come from
            // CompactFormatter.SectionHeader. The boolean marks whether the section is the last
            // child.
            output.AppendLine(CompactFormatter.SectionHeader(indent, "Component Issues:", false));
            output.Append(issues);
            output.AppendLine($"{indent}¦");
        }

        output.AppendLine(CompactFormatter.SectionHeader(indent, $"Fields ({sb.Fields.Count}):", true));
        string fieldIndent = CompactFormatter.GetTreePrefix(indent, true);

        for (int i = 0; i < sb.Fields.Count; i++)
        {
            Field field = sb.Fields[i];
            bool isLast = (i == sb.Fields.Count - 1);

            output.Append(FormatField(field, 2, showPassingTests, isLast));

            // SIMPLIFIED spacing: Only add separator between fields, not after the last one
            if (!isLast)
            {
                output.AppendLine($"{fieldIndent}¦");
            }
        }

        return output.ToString();
    }

    /// <summary>
    /// Returns 0 when total is 0, so no division by zero happens. Example: 3 of 8 gives 37.5.
    /// </summary>
    private static double GetPercentage(int value, int total)
    {
        return total > 0 ? (value * 100.0) / total : 0;
    }

    /// <summary>
    /// Checks that the bytes of header sit exactly at index; a null or empty header never matches.
    /// The length test runs before the loop so nothing past the array is read. Example: 10 bytes of
    /// data, index 8 and a 4-byte header give 12, which exceeds 10, so the result is false.
    /// </summary>
    private static bool HeaderExistsAtIndex(byte[] data, ulong index, byte[] header)
    {
        if (header == null || header.Length == 0)
        {
            return false;
        }

        if (index + (ulong)header.Length > (ulong)data.LongLength)
        {
            return false;
        }

        for (int i = 0; i < header.Length; i++)
        {
            if (data[index + (ulong)i] != header[i])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Adds increment to the key's count, or starts the key at increment when it is absent.
    /// Repeated keys add up, so two same-named fields under one prefix share one entry.
    /// </summary>
    private static void IncrementCount<TKey>(Dictionary<TKey, int> dictionary, TKey key, int increment = 1)
        where TKey : notnull
    {
        if (dictionary.ContainsKey(key))
        {
            dictionary[key] += increment;
        }
        else
        {
            dictionary[key] = increment;
        }
    }

    /// <summary>
    /// Warning, Error and Critical count as issues; Ok and Message do not. HasIssues, the issue
    /// analysis and the field statistics all use this same set.
    /// </summary>
    private static bool IsIssue(Result result)
    {
        return result.Results is eResult.Critical or eResult.Error or eResult.Warning;
    }

    /// <summary>
    /// Builds the data block's header-not-found message. When the header was found at another
    /// index, the text adds that index and suggests setting the file start offset to it. Example:
    /// expected at 0 but found at 88 suggests an offset of 88.
    /// </summary>
    private void AddBdbHeaderNotFoundError(ulong expectedIndex, ulong? actualIndex)
    {
        StringBuilder sb = new();

        // BDB cannot be null here, because ParseBiometricDataBlock returns early when it is null.
        sb.Append($"The expected header {Hex.NiceHexString(BDB!.ValidHeader)} ");
        sb.Append($"was not found at byte index {expectedIndex}.");

        if (actualIndex.HasValue)
        {
            sb.AppendLine();
            sb.Append($"The expected header was located at byte index {actualIndex.Value}.");
            sb.AppendLine();
            sb.Append("Should there be a SBH conformance test suite selected?");
            sb.AppendLine();
            sb.Append($"Alternatively, a File Start Index Offset can be set to {actualIndex.Value} ");
            sb.Append("in the Options tab to ignore bytes before that index value.");
        }

        BDB.Results.Add(new Result(
            eLevel.Parse,
            "Unable to Parse BDB",
            eResult.Critical,
            sb.ToString()));
    }

    /// <summary>
    /// Keys are full part names, and only parts with at least one issue appear.
    /// </summary>
    private Dictionary<string, int> AnalyzeIssuesByComponent()
    {
        Dictionary<string, int> issuesByComponent = new();

        if (SBH != null)
        {
            AddComponentIssueCount(SBH, "Standard Biometric Header (SBH)", ref issuesByComponent);
        }

        if (BDB != null)
        {
            AddComponentIssueCount(BDB, "Biometric Data Block (BDB)", ref issuesByComponent);
        }

        if (SB != null)
        {
            AddComponentIssueCount(SB, "Security Block (SB)", ref issuesByComponent);
        }

        return issuesByComponent;
    }

    /// <summary>
    /// Keys join the ForEachComponent prefix and the field name with a dot. A field in the first
    /// extended area of the second representation is keyed BDB.Rep2.Ext1 followed by a dot and its
    /// name. Part-level results are not counted here.
    /// </summary>
    private Dictionary<string, int> AnalyzeIssuesByField()
    {
        Dictionary<string, int> issuesByField = new();

        ForEachComponent(
            onFields: (fields, prefix) =>
            {
                if (fields == null)
                {
                    return;
                }

                foreach (Field field in fields)
                {
                    int issueCount = field.Results?.Count(IsIssue) ?? 0;
                    if (issueCount > 0)
                    {
                        string fieldKey = $"{prefix}.{field.FieldName}";
                        IncrementCount(issuesByField, fieldKey, issueCount);
                    }
                }
            }
        );

        return issuesByField;
    }

    /// <summary>
    /// Counts issues by test name across both part-level and field-level results, so one test
    /// failing on three fields counts 3. A null test name is grouped under "Unknown Test".
    /// </summary>
    private Dictionary<string, int> AnalyzeIssuesByTest()
    {
        Dictionary<string, int> issuesByTest = new();

        ForEachComponent(
            onResults: (results, _) =>
            {
                if (results == null)
                {
                    return;
                }

                foreach (Result result in results.Where(IsIssue))
                {
                    string testName = result.Test ?? "Unknown Test";
                    IncrementCount(issuesByTest, testName);
                }
            },
            onFields: (fields, _) =>
            {
                if (fields == null)
                {
                    return;
                }

                foreach (Field field in fields)
                {
                    if (field.Results != null)
                    {
                        foreach (Result result in field.Results.Where(IsIssue))
                        {
                            string testName = result.Test ?? "Unknown Test";
                            IncrementCount(issuesByTest, testName);
                        }
                    }
                }
            }
        );

        return issuesByTest;
    }

    /// <summary>
    /// Writes one line per present part; absent parts are left out rather than listed as missing.
    /// </summary>
    private void AppendComponentStatus(StringBuilder sb)
    {
        sb.AppendLine("Component Status:");
        if (SBH != null)
        {
            sb.AppendLine($"  {"Standard Biometric Header (SBH)"}: {SBH.OverallResult}");
        }

        if (BDB != null)
        {
            sb.AppendLine($"  {"Biometric Data Block (BDB)"}: {BDB.OverallResult}");
        }

        if (SB != null)
        {
            sb.AppendLine($"  {"Security Block (SB)"}: {SB.OverallResult}");
        }

        sb.AppendLine();
    }

    /// <summary>
    /// Tested fields exclude those with no results, and the pass rate covers tested fields only.
    /// Example: 12 fields, 2 untested and 8 passed give 10 tested and 80.0%. A field whose results
    /// are neither issues nor Ok or Message counts as tested but as neither passed nor with issues.
    /// </summary>
    private void AppendFieldCoverage(StringBuilder sb)
    {
        (int totalFields, int fieldsWithIssues, int fieldsPassed, int fieldsNotTested) = GetFieldStatistics();
        int testedFields = totalFields - fieldsNotTested;

        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"FIELD COVERAGE"}");
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine();
        sb.AppendLine($"{"Total Fields"}:        {totalFields}");
        sb.AppendLine($"{"Fields Tested"}:       {testedFields}");
        sb.AppendLine($"{"Fields Not Tested"}:   {fieldsNotTested}");
        sb.AppendLine($"{"Fields with Issues"}:  {fieldsWithIssues}");
        sb.AppendLine($"{"Fields Passed"}:       {fieldsPassed}");

        if (testedFields > 0)
        {
            double passRate = GetPercentage(fieldsPassed, testedFields);
            sb.AppendLine($"Pass Rate:           {passRate:F1}% (of tested fields)\n");
        }
        else
        {
            sb.AppendLine($"Pass Rate:           N/A (no fields tested)\n");
        }
    }

    /// <summary>
    /// The three lists appear in a fixed order: fields, tests, then parts.
    /// </summary>
    private void AppendIssueAnalysis(StringBuilder sb)
    {
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"ISSUE ANALYSIS"}");
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine();

        AppendTopFieldsWithIssues(sb);
        AppendTopTestIssues(sb);
        AppendIssuesByComponent(sb);
    }

    /// <summary>
    /// Parts are listed by issue count, highest first.
    /// </summary>
    private void AppendIssuesByComponent(StringBuilder sb)
    {
        Dictionary<string, int> byComponent = AnalyzeIssuesByComponent();

        sb.AppendLine("Issues by Component:");
        foreach (KeyValuePair<string, int> kvp in byComponent.OrderByDescending(kvp => kvp.Value))
        {
            sb.AppendLine($"  {kvp.Value,4} issue(s) - {kvp.Key}");
        }

        sb.AppendLine();
    }

    /// <summary>
    /// Skipped entirely when there is no data block or it has no representations.
    /// </summary>
    private void AppendRepresentationSummary(StringBuilder sb)
    {
        if (BDB?.Representations == null || BDB.Representations.Count == 0)
        {
            return;
        }

        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"REPRESENTATION SUMMARY"}");
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"\nTotal Representations: {BDB.Representations.Count}");

        int repIndex = 1;
        foreach (var rep in BDB.Representations)
        {
            // Representations are numbered from 1, and field counts come from each
            // representation's GetAllFields.
            sb.AppendLine($"  Representation {repIndex}: {rep.OverallResult} ({rep.GetAllFields.Count} fields)");
            repIndex++;
        }

        sb.AppendLine();
    }

    /// <summary>
    /// Each percentage is of the combined total, shown with one decimal in a 5-wide column.
    /// Example: 45 pass out of 50 prints 90.0%. With no results at all, every percentage prints 0.0
    /// through GetPercentage.
    /// </summary>
    private void AppendResultDistribution(StringBuilder sb)
    {
        (int passResults, int messageResults, int warningResults, int errorResults, int criticalResults) = GetResultCounts();
        int total = passResults + messageResults + warningResults + errorResults + criticalResults;

        sb.AppendLine("Result Distribution:");
        sb.AppendLine($"  Pass:     {passResults,6} ({GetPercentage(passResults, total),5:F1}%)");
        sb.AppendLine($"  Message:  {messageResults,6} ({GetPercentage(messageResults, total),5:F1}%)");
        sb.AppendLine($"  Warning:  {warningResults,6} ({GetPercentage(warningResults, total),5:F1}%)");
        sb.AppendLine($"  Error:    {errorResults,6} ({GetPercentage(errorResults, total),5:F1}%)");
        sb.AppendLine($"  Critical: {criticalResults,6} ({GetPercentage(criticalResults, total),5:F1}%)");
        sb.AppendLine($"  Total:    {total,6}\n");
    }

    private void AppendTestResultsHeader(StringBuilder sb)
    {
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"{"TEST RESULTS SUMMARY"}");
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"\nOverall Result: {OverallResult}\n");
    }

    /// <summary>
    /// Takes the 10 largest counts; fewer lines print when fewer fields have issues.
    /// </summary>
    private void AppendTopFieldsWithIssues(StringBuilder sb)
    {
        var topFields = AnalyzeIssuesByField()
            .OrderByDescending(kvp => kvp.Value)
            .Take(10)
            .ToList();

        sb.AppendLine("Top 10 Fields with Issues:");
        foreach (KeyValuePair<string, int> kvp in topFields)
        {
            sb.AppendLine($"  {kvp.Value,4} issue(s) - {kvp.Key}");
        }

        sb.AppendLine();
    }

    private void AppendTopTestIssues(StringBuilder sb)
    {
        var topTests = AnalyzeIssuesByTest()
            .OrderByDescending(kvp => kvp.Value)
            .Take(10)
            .ToList();

        sb.AppendLine("Top 10 Most Common Test Issues:");
        foreach (KeyValuePair<string, int> kvp in topTests)
        {
            sb.AppendLine($"  {kvp.Value,4} issue(s) - {kvp.Key}");
        }

        sb.AppendLine();
    }

    /// <summary>
    /// Both header and data block must report the PIV patron format type. A null part compares as
    /// not equal, so this also returns when either part is missing.
    /// </summary>
    private void AutoFix_IfPossible()
    {
        if (SBH?.BIRType != eBIRType.CBEFFHeaderPatronFormatPIV ||
            BDB?.BIRType != eBIRType.CBEFFHeaderPatronFormatPIV)
        {
            return;
        }

        // Each fix overwrites a header field with a value taken from the data block, so the header
        // is made to agree with the data and not the other way round.
        Fix_BDB_FormatOwner();
        Fix_BDB_FormatType();
        Fix_BDB_Length();
        Fix_BiometricType();
        Fix_Biometric_Data_Type();
    }

    /// <summary>
    /// Uses the header's specified security block length when it is positive. Otherwise it takes
    /// everything from startIndex to the end of the array. Example: 100 bytes of data starting at
    /// 60 gives 40. A missing header or length field also falls back to the remaining bytes.
    /// </summary>
    private ulong CalculateSecurityBlockLength(byte[] data, ulong startIndex)
    {
        return SBH?.Specified_Sb_Length?.NumericValue > 0
            ? SBH.Specified_Sb_Length.NumericValue
            : (ulong)data.Length - startIndex;
    }

    private void Fix_BDB_FormatOwner()
    {
        // Copies the data block's format owner bytes into the header field as they are.
        SBH!.SpecifiedFormatOwner.Data = BDB!.BiometricFormatOwner;
    }

    private void Fix_BDB_FormatType()
    {
        SBH!.SpecifiedFormatType.Data = BDB!.BiometricFormatType;
    }

    private void Fix_BDB_Length()
    {
        Field bdbLengthField = SBH!.Specified_Bdb_Length;
        // The data block length is re-encoded in the same number of bytes the field already holds,
        // so the header layout keeps its size.
        bdbLengthField.Data = ByteUtilities.UintToByteArray(BDB!.Length, bdbLengthField.Data.Length);
    }

    private void Fix_Biometric_Data_Type()
    {
        Field dataTypeField = SBH!.SpecifiedBiometricDataType;
        // The header receives the data block's minimum data type value, encoded at the field's
        // current width. Test_Biometric_Data_Type_Range accepts any value from that minimum up to
        // the maximum.
        dataTypeField.Data = ByteUtilities.IntToByteArray((long)BDB!.BiometricDataTypeMin, dataTypeField.Data.Length);
    }

    private void Fix_BiometricType()
    {
        // Copies the data block's biometric type bytes into the header field.
        SBH!.SpecifiedBiometricType.Data = BDB!.BiometricType;
    }

    /// <summary>
    /// Walks the parts in the order header, data block, security block. For each node it calls
    /// onComponent, then onResults, then onFields, with a dotted prefix naming the node: SBH, BDB,
    /// BDB.Header, BDB.Rep1, BDB.Rep1.Ext1, SB. Any callback may be null. For the data block itself
    /// only results are passed; its fields are reached through the general header, representations
    /// and extended data areas.
    /// </summary>
    private void ForEachComponent(
        Action<object, string>? onComponent = null,
        Action<IEnumerable<Field>, string>? onFields = null,
        Action<IEnumerable<Result>, string>? onResults = null)
    {
        if (SBH != null)
        {
            onComponent?.Invoke(SBH, "SBH");
            onResults?.Invoke(SBH.Results, "SBH");
            onFields?.Invoke(SBH.Fields, "SBH");
        }

        if (BDB != null)
        {
            onComponent?.Invoke(BDB, "BDB");
            onResults?.Invoke(BDB.Results, "BDB");

            if (BDB.GeneralHeader != null)
            {
                onResults?.Invoke(BDB.GeneralHeader.Results, "BDB.Header");
                onFields?.Invoke(BDB.GeneralHeader.Fields, "BDB.Header");
            }

            // Both counters start at 1 so the prefixes match the Rep numbers in the compact
            // output. The extended data counter restarts for each representation.
            int repIndex = 1;
            foreach (Representation rep in BDB.Representations)
            {
                string repPrefix = $"BDB.Rep{repIndex}";
                onResults?.Invoke(rep.Results, repPrefix);
                onFields?.Invoke(rep.Fields, repPrefix);

                int extIndex = 1;
                foreach (ExtendedData ext in rep.ExtendedDataAreas)
                {
                    string extPrefix = $"{repPrefix}.Ext{extIndex}";
                    onResults?.Invoke(ext.Results, extPrefix);
                    onFields?.Invoke(ext.Fields, extPrefix);
                    extIndex++;
                }

                repIndex++;
            }
        }

        if (SB != null)
        {
            onComponent?.Invoke(SB, "SB");
            onResults?.Invoke(SB.Results, "SB");
            onFields?.Invoke(SB.Fields, "SB");
        }
    }

    /// <summary>
    /// Tallies every field reached through ForEachComponent. The local function below updates the
    /// outer counters, which it captures.
    /// </summary>
    private (int totalFields, int fieldsWithIssues, int fieldsPassed, int fieldsNotTested) GetFieldStatistics()
    {
        int totalFields = 0;
        int fieldsWithIssues = 0;
        int fieldsPassed = 0;
        int fieldsNotTested = 0;

        ForEachComponent(
            onFields: (fields, _) => TallyFields(fields)
        );

        return (totalFields, fieldsWithIssues, fieldsPassed, fieldsNotTested);

        void TallyFields(IEnumerable<Field>? fields)
        {
            if (fields == null)
            {
                return;
            }

            foreach (Field field in fields)
            {
                totalFields++;

                // A field with no results is untested. Otherwise any issue puts the field in the
                // issues count. A field counts as passed only when it has at least one Ok or
                // Message result.
                if (field.Results == null || field.Results.Count == 0)
                {
                    fieldsNotTested++;
                }
                else if (field.Results.Any(IsIssue))
                {
                    fieldsWithIssues++;
                }
                else if (field.Results.Any(r => r.Results is eResult.Ok or eResult.Message))
                {
                    fieldsPassed++;
                }
            }
        }
    }

    /// <summary>
    /// Same summation as MakeReport, returned as a tuple for the summary writers and HasIssues.
    /// </summary>
    private (int passResults, int messageResults, int warningResults, int errorResults, int criticalResults) GetResultCounts()
    {
        int passResults = 0;
        int messageResults = 0;
        int warningResults = 0;
        int errorResults = 0;
        int criticalResults = 0;

        if (SBH != null)
        {
            passResults += SBH.TotalPassResults;
            messageResults += SBH.TotalMessageResults;
            warningResults += SBH.TotalWarningResults;
            errorResults += SBH.TotalErrorResults;
            criticalResults += SBH.TotalCriticalResults;
        }

        if (BDB != null)
        {
            passResults += BDB.TotalPassResults;
            messageResults += BDB.TotalMessageResults;
            warningResults += BDB.TotalWarningResults;
            errorResults += BDB.TotalErrorResults;
            criticalResults += BDB.TotalCriticalResults;
        }

        if (SB != null)
        {
            passResults += SB.TotalPassResults;
            messageResults += SB.TotalMessageResults;
            warningResults += SB.TotalWarningResults;
            errorResults += SB.TotalErrorResults;
            criticalResults += SB.TotalCriticalResults;
        }

        return (passResults, messageResults, warningResults, errorResults, criticalResults);
    }

    /// <summary>
    /// The message names the exception type and text. It is added to every present part, so the
    /// failure is visible in whichever part a reader inspects.
    /// </summary>
    private void HandleParseException(Exception ex)
    {
        string errorMessage = $"An error occurred while parsing the BIR data: " +
                              $"{ex.GetType().Name} - {ex.Message}";

        AddParseErrorToComponent(SBH, errorMessage);
        AddParseErrorToComponent(BDB, errorMessage);
        AddParseErrorToComponent(SB, errorMessage);
    }

    private bool HasIssues()
    {
        (_, _, int warningResults, int errorResults, int criticalResults) = GetResultCounts();
        return errorResults > 0 || criticalResults > 0 || warningResults > 0;
    }

    private bool IsSbhOrBdbNull()
    {
        return SBH == null || BDB == null;
    }

    /// <summary>
    /// Finds the first occurrence of the data block header anywhere in the data and parses only
    /// when that occurrence is exactly at startIndex. Parsed is reset first, so a skipped or failed
    /// parse leaves it false and Test then skips this block. When the header is elsewhere or
    /// absent, the error reports both indices where known and startIndex is returned unchanged.
    /// </summary>
    private ulong ParseBiometricDataBlock(byte[] data, ulong startIndex)
    {
        if (BDB == null)
        {
            return startIndex;
        }

        BDB.Parsed = false;

        try
        {
            uint? expectedIndex = ByteUtilities.FirstIndexOfQuery(data, BDB.ValidHeader);
            // The uint result widens to ulong and null stays null. A null index never equals
            // startIndex, so a missing header goes to the error path.
            ulong? actualIndex = expectedIndex == null ? null : expectedIndex;

            if (actualIndex == startIndex)
            {
                ulong newIndex = BDB.Parse(data, startIndex);
                BDB.Parsed = true;
                return newIndex;
            }

            AddBdbHeaderNotFoundError(startIndex, actualIndex);
            return startIndex;
        }
        catch (Exception ex)
        {
            BDB.Results.Add(new Result(
                eLevel.Parse,
                "Parse Exception",
                eResult.Critical,
                ex.Message));
            return startIndex;
        }
    }

    /// <summary>
    /// Parsed is set only after SB.Parse returns. An exception leaves it false and is recorded as a
    /// Critical parse result.
    /// </summary>
    private void ParseSecurityBlock(byte[] data, ulong startIndex)
    {
        if (SB == null)
        {
            return;
        }

        SB.Parsed = false;

        try
        {
            ulong totalLength = CalculateSecurityBlockLength(data, startIndex);
            SB.Parse(data, startIndex, totalLength);
            SB.Parsed = true;
        }
        catch (Exception ex)
        {
            SB.Results.Add(new Result(
                eLevel.Parse,
                "Parse Exception",
                eResult.Critical,
                ex.Message));
        }
    }

    /// <summary>
    /// Unlike the data block, the header must match exactly at startIndex and is not searched for
    /// elsewhere. On failure, startIndex is returned so the data block is looked for at the same
    /// position.
    /// </summary>
    private ulong ParseStandardBiometricHeader(byte[] data, ulong startIndex)
    {
        if (SBH == null)
        {
            return startIndex;
        }

        SBH.Parsed = false;

        try
        {
            if (HeaderExistsAtIndex(data, startIndex, SBH.ValidHeader))
            {
                ulong newIndex = SBH.Parse(data, startIndex);
                SBH.Parsed = true;
                return newIndex;
            }

            AddHeaderNotFoundError(SBH.Results, "SBH", SBH.ValidHeader, startIndex);
            return startIndex;
        }
        catch (Exception ex)
        {
            SBH.Results.Add(new Result(
                eLevel.Parse,
                "Parse Exception",
                eResult.Critical,
                ex.Message));
            return startIndex;
        }
    }

    /// <summary>
    /// Returns early when the header is null, holds no data, or lacks the field. Otherwise it
    /// records an L2 equality check of the header's format owner bytes against the data block's.
    /// </summary>
    private void Test_BDB_FormatOwner()
    {
        PatronFormat? sbh = SBH;

        if (sbh?.DataLength == 0 || sbh?.SpecifiedFormatOwner == null)
        {
            return;
        }

        Field formatOwner = sbh.SpecifiedFormatOwner;

        formatOwner.Results.Add(AssertTest.Equal(
            eLevel.L2,
            "BDB Format Owner Matches BDB",
            formatOwner.Data,
            BDB!.BiometricFormatOwner));
    }

    /// <summary>
    /// Same guard and equality check as the format owner test, applied to the format type.
    /// </summary>
    private void Test_BDB_FormatType()
    {
        var sbh = SBH;

        if (sbh?.DataLength == 0 || sbh?.SpecifiedFormatType == null)
        {
            return;
        }

        Field formatType = sbh.SpecifiedFormatType;

        formatType.Results.Add(AssertTest.Equal(
            eLevel.L2,
            "BDB Format Type Matches BDB",
            formatType.Data,
            BDB!.BiometricFormatType));
    }

    /// <summary>
    /// Compares the header's specified data block length with BDB.Length and records the result on
    /// that header field. Without a data block, a positive specified length is recorded as
    /// Critical.
    /// </summary>
    private void Test_Bdb_Length()
    {
        if (SBH == null || SBH.DataLength == 0)
        {
            return;
        }

        Field bdbLengthField = SBH.Specified_Bdb_Length;
        if (bdbLengthField == null)
        {
            return;
        }

        if (BDB != null)
        {
            bdbLengthField.Results.Add(AssertTest.Equal(
                eLevel.L2,
                "SBH Specified BDB Length = BDB.Length",
                bdbLengthField.Data,
                BDB.Length));
        }
        else if (bdbLengthField.NumericValue > 0)
        {
            bdbLengthField.Results.Add(new Result(
                eLevel.Parse,
                "SBH Specified BDB Length = BDB.Length",
                eResult.Critical,
                "(Length > 0; No BDB Present)"));
        }
    }

    /// <summary>
    /// The range check includes both BiometricDataTypeMin and BiometricDataTypeMax of the data
    /// block.
    /// </summary>
    private void Test_Biometric_Data_Type_Range()
    {
        PatronFormat? sbh = SBH;

        if (sbh?.DataLength == 0 || sbh?.SpecifiedBiometricDataType == null)
        {
            return;
        }

        Field biometricDataType = sbh.SpecifiedBiometricDataType;

        biometricDataType.Results.Add(AssertTest.InclusiveRange(
            eLevel.L2,
            "Biometric Data Type Range Matches BDB",
            biometricDataType.Data,
            BDB!.BiometricDataTypeMin,
            BDB.BiometricDataTypeMax));
    }

    private void Test_BiometricType()
    {
        PatronFormat? sbh = SBH;

        if (sbh?.DataLength == 0 || sbh?.SpecifiedBiometricType == null)
        {
            return;
        }

        Field biometricType = sbh.SpecifiedBiometricType;

        biometricType.Results.Add(AssertTest.Equal(
            eLevel.L2,
            "Biometric Type Matches BDB",
            biometricType.Data,
            BDB!.BiometricType));
    }

    /// <summary>
    /// Uses the same PIV gate as AutoFix_IfPossible. Each of the four L2 checks writes its result
    /// onto the matching header field.
    /// </summary>
    private void Test_Cbeff_Patron_Format_Piv_L2_If_Possible()
    {
        if (SBH?.BIRType != eBIRType.CBEFFHeaderPatronFormatPIV ||
            BDB?.BIRType != eBIRType.CBEFFHeaderPatronFormatPIV)
        {
            return;
        }

        Test_BDB_FormatOwner();
        Test_BDB_FormatType();
        Test_BiometricType();
        Test_Biometric_Data_Type_Range();
    }

    /// <summary>
    /// Compares the field's NumericValue with SB.Length. Without a security block, a positive
    /// specified length is recorded as Critical.
    /// </summary>
    private void Test_Sb_Length()
    {
        if (SBH == null || SBH.DataLength == 0)
        {
            return;
        }

        Field sbLengthField = SBH.Specified_Sb_Length;

        if (sbLengthField == null)
        {
            return;
        }

        if (SB != null)
        {
            sbLengthField.Results.Add(AssertTest.Equal(
                eLevel.L2,
                "SBH Specified SB Length = SB.Length",
                sbLengthField.NumericValue,
                SB.Length));
        }
        else if (sbLengthField.NumericValue > 0)
        {
            sbLengthField.Results.Add(new Result(
                eLevel.Parse,
                "SBH Specified SB Length = SB.Length",
                eResult.Critical,
                "(Length > 0; No SB Present)"));
        }
    }
}
