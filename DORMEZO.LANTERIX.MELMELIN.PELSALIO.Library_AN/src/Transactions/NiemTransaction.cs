/*
 * Models an XML-encoded transaction as an element tree whose children are record elements, leaving
 * to subclasses how each child node becomes a record and what checks run before testing. Parse
 * calls Refine, which converts every non-comment child of RootNode into a record, refines each
 * record in turn and then sets the character encoding. The record queries and counts below read
 * the Elements list that Refine fills. Test runs the subclass Pretest ahead of the inherited
 * tests, while MakeReport and PrintResultsReport combine the transaction's own results with those
 * of each record.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    [XmlInclude(typeof(Xml_Information))]
    [XmlInclude(typeof(RecordElement))]
    [XmlInclude(typeof(UndefinedRecord))]
    public abstract class NiemTransaction : Element, IAnsiPelsalioTransaction, ITestTransaction
    {
        /// <summary>
        /// By XmlSerializer's Specified convention these flags decide whether the Elements and
        /// Records members are written: Elements is left out and Records is written.
        /// </summary>
        [XmlIgnore]
        public bool ElementsSpecified = false;

        [XmlIgnore]
        public bool RecordsSpecified = true;

        protected NiemTransaction()
        {
        }

        protected NiemTransaction(XElement root)
            : base(root)
        {
        }

        /// <summary>
        /// A new name and namespace pair is built on every read.
        /// </summary>
        public virtual Xml_Information Info => new Xml_Information("PELSALIOBiometricInformationExchangePackage", Xml_Namespace.Melmelin);

        /// <summary>
        /// Computed from Elements on every read and serialized as a Records array of Record items.
        /// </summary>
        [XmlArrayItem("Record")]
        [XmlArray("Records")]
        public List<RecordElement> Records => GetRecords();

        public override void Refine()
        {
            // Comment nodes are skipped, so only real child elements become records through the
            // subclass's Refine.
            foreach (var child in RootNode.Elements().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
            {
                this.Elements.Add(Refine(child));
            }

            // Iterates a copy, so changes to Elements made during a record's Refine don't
            // invalidate the enumeration, which on a modified List would throw.
            foreach (var ele in this.Elements.ToList())
            {
                ele.Refine();
            }

            this.SetCharacterEncoding();
        }

        protected abstract void Pretest();

        public List<T> GetElementsFromRecords<T>(Xml_Information xmlInfo, uint recType = 0, bool recursive = false)
        {
            // A recType of 0 means no filter and gathers elements from all records; any other
            // value keeps only records of that RecordType.
            if (recType == 0)
            {
                var recs = this.GetRecords();
                return recs.SelectMany(rec => rec.GetElementsByNameAndType<T>(xmlInfo, recursive), (rec, ele) => ele).ToList();
            }

            return this.GetRecords().Where(rec => rec.RecordType == recType).SelectMany(rec => rec.GetElementsByNameAndType<T>(xmlInfo, recursive), (rec, ele) => ele).ToList();
        }

        public List<RecordElement> GetRecords()
        {
            return this.GetElementsByType<RecordElement>();
        }

        public List<T> GetRecords<T>()
        {
            // Types that are neither RecordElement nor derived from it get an empty list without
            // any search.
            return typeof(T) != typeof(RecordElement) && !typeof(T).IsSubclassOf(typeof(RecordElement))
                ? new List<T>()
                : this.GetElementsByType<T>();
        }

        public List<RecordElement> GetRecordsByCategoryCode(string code)
        {
            // A non-numeric code yields an empty list.
            if (!uint.TryParse(code, out uint catCode))
            {
                return new List<RecordElement>();
            }

            return this.GetElementsByType<RecordElement>().Where(rec =>
                                                                     {
                                                                         var tempCode = uint.MaxValue;
                                                                         // Codes compare numerically, so a code of 10 matches
                                                                         // a record whose category code is 010; records whose
                                                                         // code doesn't parse never match.
                                                                         return uint.TryParse(rec.GetRecordCategoryCode(), out tempCode) && tempCode == catCode;
                                                                     })
                                                          .ToList();
        }

        public List<RecordElement> GetRecordsByName(Xml_Information xInfo)
        {
            return this.GetElementsByNameAndType<RecordElement>(xInfo);
        }

        public int RecordCount(bool includeUndefined = true)
        {
            // A null element list counts as zero records.
            if (this.Elements == null)
            {
                return 0;
            }

            var recs = this.GetRecords();
            // With includeUndefined false, UndefinedRecord instances are left out of the count.
            return includeUndefined ? recs.Count : recs.Count(rec => !(rec is UndefinedRecord));
        }

        public int RecordCount(List<uint> ignoreTypes, bool includeUndefined = true)
        {
            if (this.Elements == null)
            {
                return 0;
            }

            var recs = this.GetRecords();
            // Records whose RecordType is in ignoreTypes are never counted, whatever
            // includeUndefined says.
            return includeUndefined ? recs.Count(rec => !ignoreTypes.Contains(rec.RecordType)) : recs.Count(rec => !(rec is UndefinedRecord) && !ignoreTypes.Contains(rec.RecordType));
        }

        public abstract bool GetTypeOfTransaction(out string tot);

        public virtual string PrintTypeOfTransaction()
        {
            var worked = this.GetTypeOfTransaction(out var tot);
            // Falls back to "TOT not found" when the subclass reports failure.
            return $"Type of Transaction: {(worked ? tot : "TOT not found")}";
        }

        public uint CountRecordsOfType(uint type)
        {
            // Records rebuilds its list from Elements on each access; the count is cast to uint.
            return (uint)(this.Records == null ? 0 : this.Records.Count(r => r.RecordType == type));
        }

        public AnsiPelsalioStandardEncodings.eEncoding StandardEncoding => AnsiPelsalioStandardEncodings.eEncoding.NiemXml;

        [XmlIgnore]
        public byte[] Data { get; set; }

        public override string Title => $"Transaction: <{this.RootNode.FullyQualifiedName()}>";

        /// <summary>
        /// Looks only at the transaction's own Results, not at its records: any Critical or Error
        /// result makes it Fail, otherwise Pass, including when there are no results.
        /// </summary>
        public eOverallResult OverallResultTransactionLevel => this.Results.ToList().Any(result => result.Results == eResult.Critical || result.Results == eResult.Error)
                                                                   ? eOverallResult.Fail
                                                                   : eOverallResult.Pass;

        [XmlIgnore]
        public override string TestTitle => "Transaction";

        public override void Test()
        {
            // Subclass pretest work runs before the inherited tests.
            this.Pretest();
            base.Test();
        }

        [XmlIgnore]
        public string EnglishLocality { get; set; }

        [XmlIgnore]
        public bool ModifiedInEditor { get; set; } = false;

        protected abstract Records.RecordElement Refine(XElement child);

        [XmlIgnore]
        public abstract IStandardInfo StandardUnderTest { get; }

        public bool Parse()
        {
            // Returns true whenever Refine completes without throwing.
            this.Refine();
            return true;
        }

        public Report MakeReport(string fileUnderTestPath, string logPath = null)
        {
            // Message results are counted as not tested, and each count starts from the
            // transaction's own results.
            var notTestedResults = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Message);
            var passResults = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Ok);
            var warningResults = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Warning);
            var errorResults = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Error);
            var fatalResults = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Critical);

            var recs = this.Records.ToList();
            // Each record's totals are added, so for example 2 transaction errors plus records
            // with 1 and 3 errors give 6.
            foreach (var aRec in recs)
            {
                notTestedResults += aRec.TotalResults(eResult.Message);
                passResults += aRec.TotalResults(eResult.Ok);
                warningResults += aRec.TotalResults(eResult.Warning);
                errorResults += aRec.TotalResults(eResult.Error);
                fatalResults += aRec.TotalResults(eResult.Critical);
            }

            // The overall result comes from the inherited OverallResult, not from these counts.
            return new Report(fileUnderTestPath, this.OverallResult, passResults, notTestedResults,
                              warningResults, errorResults, fatalResults, logPath);
        }

        public override string PrintResultsReport(bool errorsOnly)
        {
            var results = new System.Text.StringBuilder();
            results.AppendLine(this.Title);
            results.AppendLine();
            results.AppendLine(StringMarkup.SectionBreak);
            results.Append(this.PrintResults(errorsOnly));
            results.AppendLine(StringMarkup.SectionBreak);

            var recs = this.GetRecords();
            foreach (var aRec in recs)
            {
                // AppendLine of a newline string leaves a blank line before each record's report.
                results.AppendLine(System.Environment.NewLine);
                results.Append(aRec.PrintResultsReport(errorsOnly));
            }

            return results.ToString();
        }
    }
}
