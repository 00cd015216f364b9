/*
 * Runs file-level conformance checks on a NIEM XML file and passes the rest to a transaction
 * object that a subclass supplies. Setup stores the paths and calls LoadFile, which resets the
 * results, reads the bytes and calls PreparseTests to build the searcher and, when a schema path
 * exists, the validator. Load failures become Critical or Error results instead of exceptions.
 * Process reloads through ParseFileAsTransaction and then calls Test, which adds one
 * schema-validation result and runs the transaction's own tests. Report and hash members read the
 * stored path, the loaded bytes and the results.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash.Algorithms;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

    /// <summary>
    /// Conformance test suite of a NIEM XML transaction: loads the file (PreparseTests), validates
    /// it against the XML schema when one is given, and tests the transaction that the subclass
    /// builds from the root element (GetRoot).
    /// </summary>
    public abstract class NiemCts : IConformanceTestSuite
    {
        /// <summary>
        /// Null or a path that is neither a file nor a directory means PreparseTests creates no
        /// validator.
        /// </summary>
        protected string _xsdPath;
        protected Xml_Searcher _xmlSearcher;
        protected Xml_Validator _xmlValidator;
        protected IStandardInfo _standardInfo;
        /// <summary>
        /// Bytes read by the last LoadFile; null when the file was missing, which makes
        /// DataUnderTest_SHA2_512_Hash return its fallback text.
        /// </summary>
        private byte[] _dataUnderTest;

        protected NiemCts()
        {
            Results = new List<Result>();
        }

        protected NiemCts(string xsdPath, string xmlPath)
            : this()
        {
            // This loads the file during construction, so a subclass override of PreparseTests
            // runs before the subclass constructor body has set its own fields.
            Setup(xsdPath, xmlPath);
        }

        /// <summary>
        /// Without a schema the document is only loaded, not validated.
        /// </summary>
        public void Setup(string xmlPath)
        {
            Setup(null, xmlPath);
        }

        public void Setup(string xsdPath, string xmlPath)
        {
            _xsdPath = xsdPath;
            FileUnderTestPath = xmlPath;
            LoadFile();
        }

        private bool LoadFile()
        {
            // Each load starts from empty results and null helpers, so nothing from an earlier
            // file is left behind.
            Results.Clear();
            _xmlSearcher = null;
            _xmlValidator = null;
            // If the file is missing, nothing else runs: no searcher is built, GetRoot returns
            // null and LoadFile returns false.
            _dataUnderTest = File.Exists(FileUnderTestPath) ? File.ReadAllBytes(FileUnderTestPath) : null;
            if (_dataUnderTest == null)
            {
                Results.Add(new Result(eLevel.Parse, "NIEM-File Present", eResult.Critical, $"The file {FileUnderTestPath} does not exist."));
                return false;
            }
            try
            {
                // If the validator constructor throws, the searcher built just before it stays
                // set, so the document can still be read even though its schema could not.
                PreparseTests();
            }
            catch (XmlException e)
            {
                Results.Add(new Result(eLevel.Parse, "NIEM-Well Formed", eResult.Critical, "The XML document is not well-formed: " + e.Message));
                _xmlSearcher = null;
            }
            catch (InvalidSchemaException e)
            {
                Results.Add(new Result(eLevel.Parse, "NIEM-Schema Present", eResult.Error, "The XML schema cannot be read: " + e.Message));
                _xmlValidator = null;
            }
            // Xml_Searcher keeps a document that is not well-formed as a null Document instead of
            // throwing.
            if (_xmlSearcher != null && _xmlSearcher.Document == null)
            {
                Results.Add(new Result(eLevel.Parse, "NIEM-Well Formed", eResult.Critical, "The XML document is not well-formed."));
            }
            // Success is judged only by the root element, so schema errors alone do not make the
            // load fail.
            return GetRoot() != null;
        }

        /// <summary>
        /// Loads the document for searching and, when a schema path exists, for validation.
        /// </summary>
        protected virtual void PreparseTests()
        {
            _xmlSearcher = new Xml_Searcher(FileUnderTestPath, false, true, false);
            // File.Exists and Directory.Exists both return false for null, which lets the
            // one-argument Setup skip validation without a separate null check.
            if (File.Exists(_xsdPath) || Directory.Exists(_xsdPath))
            {
                _xmlValidator = new Xml_Validator(_xsdPath, FileUnderTestPath);
            }
        }

        /// <summary>
        /// The root element of the loaded document; null when none could be loaded.
        /// </summary>
        public XElement GetRoot()
        {
            return _xmlSearcher?.Document?.Root;
        }

        [XmlIgnore]
        public bool SchemaIsPresentAndValid => _xmlValidator != null;

        [XmlIgnore]
        public ITestTransaction TransactionUnderTest { get; set; }

        [XmlIgnore]
        public IStandardInfo StandardInfo
        {
            get { return _standardInfo; }
            set { _standardInfo = value; }
        }

        [XmlIgnore]
        public ConformanceTestingOptions TestingOptions { get; set; } = new ConformanceTestingOptions();

        /// <summary>
        /// Results of loading and validating the file; the transaction keeps its own.
        /// </summary>
        [XmlIgnore]
        public List<Result> Results { get; set; }

        [XmlElement(Order = 3)]
        public string FileUnderTestPath { get; set; }

        /// <summary>
        /// This dereferences TransactionUnderTest, so it must be assigned before CtsName or
        /// TestTitle is read.
        /// </summary>
        public string CtsName => $"{this.TransactionUnderTest.StandardUnderTest.StandardTitle} XML Encoding";

        public string TestTitle => this.CtsName;

        public ResultListFormatter ResultsFormatter => new ResultListFormatter();

        public eOverallResult OverallResultThisOnly => ResultMapper.MapToOverallResult(this.Results);

        public eOverallResult OverallResult => ResultMapper.AggregateResults(this.OverallResultThisOnly,
            this.TransactionUnderTest == null ? eOverallResult.None : this.TransactionUnderTest.OverallResult);

        public virtual bool ReportConformance => this.TransactionUnderTest != null;

        [XmlElement(Order = 1)]
        public string FileUnderTest_SHA2_512_Hash
        {
            get
            {
                var fileUnderTest = new Sha2_512();
                // The hash is read from disk on every get, so it reflects the current file rather
                // than the bytes that were loaded.
                if (File.Exists(this.FileUnderTestPath))
                {
                    fileUnderTest.ComputeFile(this.FileUnderTestPath);
                    return fileUnderTest.HashSummary;
                }
                return "Unable to compute Hash Algorithm for the File";
            }
        }

        /// <summary>
        /// Hashes the bytes as they were loaded, which differ from the file if it changed since.
        /// </summary>
        [XmlElement(Order = 2)]
        public string DataUnderTest_SHA2_512_Hash
        {
            get
            {
                var sha2 = new Sha2_512();
                if (_dataUnderTest != null)
                {
                    sha2.ComputeByteArray(_dataUnderTest);
                    return sha2.HashSummary;
                }
                return "Unable to compute Hash Algorithm for the Data";
            }
        }

        /// <summary>
        /// Reloads the file; true when it has a root element to build the transaction from.
        /// </summary>
        public virtual bool ParseFileAsTransaction()
        {
            return LoadFile();
        }

        public virtual bool Process()
        {
            // The argument is worked out from the previous load before ParseFileAsTransaction
            // rebuilds the validator. Test also checks _xmlValidator, so the rebuilt validator
            // still decides whether validation runs.
            return ProcessFile(!SchemaIsPresentAndValid);
        }

        /// <summary>
        /// Parses and, when that worked, tests; a missing schema skips validation.
        /// </summary>
        public bool ProcessFile(bool missingSchema)
        {
            // A false return means the file-level results already explain why, so the transaction
            // tests are skipped.
            if (!ParseFileAsTransaction())
            {
                return false;
            }
            Test(missingSchema);
            return true;
        }

        public virtual void Test()
        {
            Test(!SchemaIsPresentAndValid);
        }

        public virtual void Test(bool missingSchema)
        {
            // Either flag alone skips validation and records an informational Message instead of
            // an error.
            if (missingSchema || _xmlValidator == null)
            {
                Results.Add(new Result(eLevel.Parse, "NIEM-Schema Validation", eResult.Message, "No XML schema was given, so the document was not validated."));
            }
            else
            {
                // Results are only cleared by LoadFile, so calling Test again without a reload
                // adds another validation entry.
                Results.Add(_xmlValidator.Validate("NIEM-Schema Validation"));
            }
            // TransactionUnderTest must be assigned before Test runs, because it is called without
            // a null check.
            this.TransactionUnderTest.Test();
        }

        public Report MakeReport(string fileUnderTestPath, string logPath = null)
        {
            return this.TransactionUnderTest.MakeReport(fileUnderTestPath, logPath);
        }

        protected virtual void PrintFileInfo(StringBuilder sb)
        {
            // A new reporter is built from this suite on each call. PrintResultsReport also builds
            // a new one, so no reporter state is kept between calls.
            new CtsResultsReporter(this).PrintFileInfo(sb);
        }

        /// <summary>
        /// The file-level results (loading, reserved characters, schema validation).
        /// </summary>
        public virtual void PrintSpecificReportInfo(StringBuilder sb, bool errorsOnly)
        {
            sb.Append(this.PrintResults(errorsOnly));
        }

        public string PrintResults()
        {
            return this.PrintResults(false);
        }

        public string PrintResults(bool errorsOnly)
        {
            // This prints only this suite's Results list, not the transaction's results.
            return this.ResultsFormatter.PrintResults(this.Results, errorsOnly, null, true);
        }

        public string PrintResultsReport()
        {
            return this.PrintResultsReport(false);
        }

        public string PrintResultsReport(bool errorsOnly)
        {
            return new CtsResultsReporter(this).PrintResultsReport(errorsOnly);
        }

        public string TestNameFormat(string nameFormat, string prefix = null)
        {
            // Only a null prefix leaves the name unchanged. For example, prefix "NIEM" and name
            // "Well Formed" give "NIEM-Well Formed".
            return prefix == null ? nameFormat : $"{prefix}-{nameFormat}";
        }
    }
}
