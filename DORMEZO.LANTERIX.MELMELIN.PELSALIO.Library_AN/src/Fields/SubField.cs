/*
 * Models one subfield as its own Data bytes, a list of information items and a list of test
 * Results, and rolls the outcome of both levels up into counts, a pass/fail verdict and text
 * reports. Test only forwards to each item's Test, so anything that fills Results must run before
 * the totals, OverallResult or the ToString methods are read. ParentRecordType and
 * ParentFieldNumber are set from outside and only feed the test titles and test names. Every
 * result total and the verdict combine this subfield's own Results with the matching figure from
 * each information item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields {
    /// <summary>
    /// Registers InformationItem with XmlSerializer so the InformationItems list can be written and
    /// read as XML.
    /// </summary>
    [XmlInclude(typeof(InformationItem))]
    public class SubField : ISubField, IReportStats {
        public SubField() {
            Results = new List<Result>();
            InformationItems = new List<InformationItem>();
        }

        /// <summary>
        /// The cast means the item must be a concrete InformationItem; any other IInformationItem
        /// implementation throws InvalidCastException here.
        /// </summary>
        public SubField(IInformationItem item) {
            Results = new List<Result>();
            InformationItems = new List<InformationItem> { (InformationItem) item };
        }

        /// <summary>
        /// A null list gives an empty subfield. AddRange enumerates the casting sequence at once,
        /// so a non-InformationItem entry throws during construction.
        /// </summary>
        public SubField(IEnumerable<IInformationItem> itemList) {
            Results = new List<Result>();
            InformationItems = new List<InformationItem>();
            if (itemList != null) { InformationItems.AddRange(itemList.Cast<InformationItem>()); }
        }

        #region Member Variables

        /// <summary>
        /// Follows XmlSerializer's "Specified" convention, so setting either flag to false leaves
        /// the matching list out of the output; both default to true.
        /// </summary>
        [XmlIgnore]
        public virtual bool InformationItemsSpecified { get; set; } = true;
        [XmlIgnore]
        public virtual bool ResultsSpecified { get; set; } = true;
        [XmlIgnore]
        protected ResultListFormatter ResultListFormatter;

        #endregion

        #region Nested Properties

        [XmlIgnore]
        public virtual ResultListFormatter ResultsFormatter {
            // When nothing has been set, each read returns a new default formatter that is not
            // stored, so configure a formatter through the setter for it to persist.
            get { return ResultListFormatter ?? new ResultListFormatter(); }
            set { ResultListFormatter = value; }
        }

        [XmlIgnore]
        public bool IsDisplayable {
            // True only when no information item is a BinaryInformationItem; an empty subfield
            // counts as displayable.
            get { return InformationItems.Count(ii => ii is BinaryInformationItem) == 0; }
        }


        #endregion

        #region Testing Utilities

        public virtual void Test() { TestInformationItems(); }

        public virtual void TestInformationItems() { foreach (InformationItem item in InformationItems) { item.Test(); } }

        /// <summary>
        /// Same shape as the two-argument overload, but the title can carry a position: prefix
        /// "Rec", position 3, test "Len" gives "Rec-SubField[3]-10.005-Len" for record type 10,
        /// field 5.
        /// </summary>
        public virtual string TestNameFormat(string testName, uint position, string testPrefix = null) {
            string parentType = testPrefix == null ? string.Empty : $"{testPrefix}-";
            return $"{parentType}{TestTitleWithPosition(position)}-{testName}";
        }

        public string TestTitleWithPosition(uint position) {
            // Position 0 means no index is shown, so the plain TestTitle is used.
            if (position == 0) { return TestTitle; }

            // The ":000" format pads the field number to three digits, e.g. field 5 of record type
            // 10 becomes "SubField[3]-10.005".
            return $"SubField[{position}]-{ParentRecordType}.{ParentFieldNumber:000}";
        }

        #endregion

        #region ISubField Members

        public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding { get; set; }

        #endregion

        #region ITestable Members

        /// <summary>
        /// Each total adds the count ResultListAnalysis gives for one result type in this
        /// subfield's own Results to the same total from every information item.
        /// </summary>
        [XmlIgnore] public int TotalPassResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok) + InformationItems.ToList().Sum(ii => ii.TotalPassResults); } }

        [XmlIgnore] public int TotalErrorResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error) + InformationItems.ToList().Sum(ii => ii.TotalErrorResults); } }

        [XmlIgnore] public int TotalMessageResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message) + InformationItems.ToList().Sum(ii => ii.TotalMessageResults); } }

        [XmlIgnore] public int TotalCriticalErrorResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical) + InformationItems.ToList().Sum(ii => ii.TotalCriticalErrorResults); } }

        public int TotalWarningResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning) + InformationItems.ToList().Sum(ii => ii.TotalWarningResults); } }

        [XmlIgnore] public bool HasResults { get { return Results != null && Results.Any(); } }

        #endregion

        #region IZero Members

        [XmlIgnore] public byte[] Data { get; set; }

        #endregion

        #region IFieldTestable Members

        public virtual string Description { get { return "Subfield"; } }

        public List<InformationItem> InformationItems { get; set; }

        /// <summary>
        /// Adds this subfield's own Data length to the Data lengths of all its items, so Data and
        /// every item's Data must be set before this is read.
        /// </summary>
        public uint Length {
            get {
                uint infoLen = (uint) InformationItems.Sum(sfe => sfe.Data.Length);
                return (uint) Data.Length + infoLen;
            }
        }

        /// <summary>
        /// Fails if any own result is Critical or Error, or if any item reports Fail; with empty
        /// lists the verdict is Pass.
        /// </summary>
        public eOverallResult OverallResult {
            get {
                if (Results.ToList().Any(result => result.Results == eResult.Critical || result.Results == eResult.Error))
                    return eOverallResult.Fail;

                if (InformationItems.ToList().Any(infoItem => infoItem.OverallResult == eOverallResult.Fail)) return eOverallResult.Fail;

                return eOverallResult.Pass;
            }
        }

        [XmlIgnore] public string TestTitle { get { return $"SubField-{ParentRecordType}.{ParentFieldNumber:000}"; } }

        #endregion

        #region IParentChildTestable Members

        public List<Result> Results { get; set; }

        public uint ParentRecordType { get; set; }

        public uint ParentFieldNumber { get; set; }

        public virtual string TestNameFormat(string testName, string testPrefix = null) {
            string parentType = testPrefix == null ? string.Empty : $"{testPrefix}-";
            return $"{parentType}{TestTitle}-{testName}";
        }

        #endregion

        #region ToString

        public string ToString(int idx) {
            StringBuilder sb = new StringBuilder();

            string title = $"{Description} {idx}";
            sb.AppendLine(title);

            //Field
            string resultsStr = ResultsFormatter.PrintResults(Results, false, null, false);
            // Own results are printed only when the formatter returns visible text, so a clean
            // subfield prints just its title.
            if (!string.IsNullOrWhiteSpace(resultsStr) && !string.IsNullOrEmpty(resultsStr)) { sb.AppendLine(resultsStr); }

            //Information Items
            foreach (InformationItem infoItem in InformationItems.ToList()) {
                // An empty mnemonic is dropped, so the line reads "Information Item - desc:
                // |data|" rather than gaining a leading space.
                sb.AppendLine($"Information Item - {(infoItem.Mnemonic == string.Empty ? string.Empty : $"{infoItem.Mnemonic} ")}{infoItem.ContentDescription}: |{infoItem.DataString}|");
                // Uses each item's own formatter and appends its output even when blank, so every
                // item is followed by a line.
                sb.AppendLine(infoItem.ResultsFormatter.PrintResults(infoItem.Results, false, null, false));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Lists only Critical and Error findings. The title appears only when the subfield or at
        /// least one item has such a result, so an error-free subfield yields an empty string.
        /// </summary>
        public string ToStringErrorsOnly(int idx) {
            StringBuilder sb = new StringBuilder();
            List<Result> fieldResults = Results.Where(result => result.Results == eResult.Critical ||
                                                                result.Results == eResult.Error).ToList();
            List<InformationItem> subFieldInformationItems =
                InformationItems.Where(ii => ii.Results.ToList().Any(result => result.Results == eResult.Critical ||
                                                                               result.Results == eResult.Error)).ToList();

            if (subFieldInformationItems.Any() || fieldResults.Any()) {
                string title = $"{Description} {idx}";
                sb.AppendLine(title);
            }

            //field
            if (fieldResults.ToList().Any()) { sb.AppendLine(ResultsFormatter.PrintResults(fieldResults, true, null, false)); }

            //Information Items
            foreach (InformationItem ii in InformationItems.ToList()) {
                List<Result> results =
                    ii.Results.Where(result => result.Results == eResult.Critical ||
                                               result.Results == eResult.Error).ToList();
                // Items with no Critical or Error result are skipped entirely.
                if (!results.ToList().Any()) continue;

                sb.AppendLine($"Information Item - {(ii.Mnemonic == string.Empty ? string.Empty : $"{ii.Mnemonic} ")}{ii.ContentDescription}: |{ii.DataString}|");
                // The filter above only decides whether an item is listed; the item's full Results
                // list is then printed with this subfield's formatter, not the item's.
                sb.AppendLine(ResultsFormatter.PrintResults(ii.Results, true, null, false));
            }

            return sb.ToString();
        }

        #endregion
    }
}
