using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML
{
    /// <summary>
    /// One ANSI/NIST-ITL 2011 NIEM XML transaction under test: the file is validated against the
    /// schema, its root is wrapped in an Xml_Transaction, which Parse and Test then walk.
    /// </summary>
    [XmlInclude(typeof(Xml_Transaction))]
    public class An2K11_Xml
    {
        public static readonly string CommentId = SharedConstants.CommentId;
        public static readonly string Niem = SharedConstants.Niem;
        public static readonly string NoMnemonic = SharedConstants.NoMnemonic;
        public static readonly int MaxDataDisplayLength = SharedConstants.MaxDataDisplayLength;
        public static readonly string ToolName = "AN2K11 XML";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public An2K11_Xml()
        {
        }

        /// <summary>
        /// Loads the schema (a schema that cannot be read throws InvalidSchemaException), validates
        /// the file against it and wraps the document root. A file that is not well-formed XML gets
        /// no transaction; its validation result says why.
        /// </summary>
        public An2K11_Xml(string schemaPath, string filePath)
        {
            FilePath = filePath;
            var validator = new Xml_Validator(schemaPath, filePath);
            Results.Add(validator.Validate(string.Format("{0}-Schema Validation", Niem)));
            if (validator.State == Xml_Validator.Validity.NOT_WELL_FORMED) return;

            var document = new XmlDocument();
            document.Load(filePath);
            Transaction = new Xml_Transaction(document.DocumentElement);
        }

        public string FilePath { get; set; }

        public List<Result> Results { get; set; } = new List<Result>();

        public Xml_Transaction Transaction { get; set; }

        /// <summary>
        /// Fail when the schema validation or the transaction fails, Warning when the transaction
        /// deviates, else Pass.
        /// </summary>
        public eOverallResult OverallResults
        {
            get
            {
                if (Results.Any(res => res.Results == eResult.Error || res.Results == eResult.Critical) || Transaction == null)
                    return eOverallResult.Fail;
                return Transaction.OverallResult;
            }
        }

        public void Parse()
        {
            Transaction?.Parse();
        }

        public void Test()
        {
            Transaction?.Test();
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(string.Format("File: {0}", FilePath));
            builder.AppendLine(string.Format("Overall Result: {0}", OverallResults));
            builder.AppendLine(StringMarkup.HardBreak);
            builder.Append(new ResultListFormatter().PrintResults(Results, false, null, true));
            if (Transaction != null) builder.Append(Transaction.ToString(false));
            return builder.ToString();
        }

        /// <summary>
        /// Counts this file's results of each kind, the transaction's whole tree included.
        /// </summary>
        public Report MakeReport(string logFilePath)
        {
            int Count(eResult type) => ResultListAnalysis.GetCountOfResultType(Results, type) + (Transaction?.TotalResults(type) ?? 0);
            return new Report(logFilePath, OverallResults, Count(eResult.Ok), Count(eResult.Message), Count(eResult.Warning),
                              Count(eResult.Error), Count(eResult.Critical), logFilePath);
        }
    }
}
