using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
    /// <summary>A type represents a portion of variable length text format, specified structurally and semantically as an item consisting of one or more characters of data.</summary>
    [XmlInclude(typeof(InformationItemMrt)), XmlInclude(typeof(ResultMrt))]
    public class SubFieldMrt : SubField, IContainsFieldDefs, ITestable
    {
        protected const string XmlSerializationNs = "https://biocts.example/biometrics/biometric-conformance-test-software-biocts/DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields.Subfields";

        /// <summary>Property to control the serialization of the <see cref="InformationItems">result</see>collection.</summary>
        [XmlArray("InformationItems", Namespace = XmlSerializationNs), XmlArrayItem("InformationItem", Namespace = XmlSerializationNs)]
        public List<InformationItemMrt> InformationItemsMrt
        {
            // Only items that are InformationItemMrt are exposed and serialized; other item types
            // are dropped.
            get { return InformationItems.OfType<InformationItemMrt>().ToList(); }
        }

        /// <summary>When false, <see cref="InformationItems" /> will not be serialized.</summary>
        [XmlIgnore]
        public override bool InformationItemsSpecified { get; set; } = false;

        /// <summary>Method that wraps the works of <see cref="ResultsFormatter.PrintResults(IEnumerable{IResult}, bool, string, bool)" />.</summary>
        /// <returns></returns>
        public string PrintResults()
        {
            return PrintResults(false);
        }

        /// <summary>Method that wraps the works of <see cref="ResultsFormatter.PrintResults(IEnumerable{IResult}, bool, string, bool)" />.</summary>
        /// <returns></returns>
        public string PrintResults(bool errorsOnly)
        {
            return ResultsFormatter.PrintResults(Results, errorsOnly);
        }

        /// <summary>Method that wraps the works of<see cref="ResultsFormatter.PrintResults(IEnumerable{IResult}, bool, string, bool)" />.</summary>
        /// <returns></returns>
        public string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        /// <summary>Method that wraps the works of <see cref="ResultsFormatter.PrintResults(IEnumerable{IResult}, bool, string, bool)" />.</summary>
        /// <returns></returns>
        public string PrintResultsReport(bool errorsOnly)
        {
            // The title is the builder's starting text with no line break, so the first line of
            // results follows it on the same line.
            var sb = new StringBuilder(TestTitle);
            sb.AppendLine(PrintResults(errorsOnly));

            return sb.ToString();
        }

        /// <summary>Performs all Tests defined at this Level.<see cref="ConformanceTestingOptions" /></summary>
        public override void Test()
        {
            base.Test();
            // Converts the base results so they appear in ResultsMrt.
            ResultMrt.ConvertToMrtResults(Results);
        }

        /// <summary>Used By the <see cref="FieldLevelTestsMrt" />.</summary>
        /// <param name="fldRef"></param>
        /// <returns></returns>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef)
        {
            // Items without a definition or field reference never match. The comparison is exact
            // and case-sensitive. Returns an empty list when nothing matches.
            var rtn = new List<IHasFieldDefAndValue>();
            foreach (var ii in InformationItemsMrt)
                if (ii.FieldDef != null && ii.FieldDef.Ele_FieldRef != null)
                    if (ii.FieldDef.Ele_FieldRef.GetValueRaw() == fldRef)
                        rtn.Add( (IHasFieldDefAndValue)ii);

            return rtn;
        }

        /// <summary>Get a filtered list of <see cref="InformationItemMrt" />s by <see cref="FieldDef" />.</summary>
        /// <param name="fldNum"></param>
        /// <param name="mnem">When specified, finds items filtered by mnemonic.</param>
        /// <returns>A list of <see cref="InformationItemMrt" />s filtered by the given parameters.   Or, an empty list.</returns>
        public List<IHasFieldDefAndValue> GetFieldDefsAndValues(uint fldNum, string mnem = null)
        {
            // A null mnemonic matches any mnemonic; only the field number is then required to
            // match.
            return  InformationItemsMrt.Where(ii => ii.ParentFieldNumber == fldNum && (mnem == null || ii.Mnemonic == mnem)).Cast<IHasFieldDefAndValue>().ToList();
        }

        /// <summary>The <see cref="SubField.ParentRecordType" />.</summary>
        public uint RecordType
        {
            // Exposes the parent's record type under the name RecordType.
            get { return ParentRecordType; }
        }

        /// <summary>
        ///     Creates a <see cref="SubFieldMrt" /> from the information items of an existing <see cref="SubField" />.
        /// </summary>
        public SubFieldMrt(SubField sf) : base(sf.InformationItems) { }


        /// <summary>
        ///     Xml Deserialization constructor
        /// </summary>
        public SubFieldMrt(){}

#region Implementation of ITestable

        /// <summary>
        /// Verdict of this subfield's own results.
        /// </summary>
        eOverallResult ITestable.OverallResultThisOnly
        {
            get { return Library.Classes.ResultMapper.MapToOverallResult(Results); }
        }

        /// <summary>
        /// A list of <see cref="IResult">results</see> generated as a result of running a Test on this instance.
        /// Only results for the specific instance are contained in this list.  No results at inferior instance levels are contained in this list.
        /// </summary>
        [XmlArray("Results", Namespace = XmlSerializationNs), XmlArrayItem("Result", Namespace = XmlSerializationNs)]
        public List<ResultMrt> ResultsMrt
        {
            // Only results already converted to ResultMrt are serialized; Test performs the
            // conversion.
            get { return Results.OfType<ResultMrt>().ToList(); }
        }

        /// <summary>When false, <see cref="ResultsMrt" /> will not be serialized.</summary>
        [XmlIgnore]
        public override bool ResultsSpecified { get; set; } = false;
#endregion
    }
}
