/*
 * Models one biometric exchange transaction read from an XML root node and runs the
 * transaction-wide conformance checks on it. Parse turns every non-comment child node into a typed
 * record by exact element-name match, falling back to UndefinedRecord, and then parses each
 * record. Test runs a fixed series of checks that read the parsed tree through GetRecords,
 * GetIdcValues and GetIdcElementsWithParents, so Parse has to run first. Most checks add results
 * to the transaction's own Results, while the SRN/RSP, ACN/ASP, 4.005 and 10.023 checks attach
 * results to the records or elements they judge. ToString prints the transaction's results
 * followed by each record's own text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation.ImageSegmentIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type02_PackageDescriptiveTextRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type07_PackageUserDefinedImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type08_PackageSignatureImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type09_PackageMinutiaeRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type16_PackageUserDefinedTestingImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type18_PackageDNARecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type98_PackageInformationAssuranceRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type99_PackageCBEFFBiometricDataRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using Classes_Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using Classes_ValueRange = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.ValueRange;
using ConditionGroup = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.ConditionGroup;
using Enumerations_eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using Enumerations_eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes
{
    // XmlSerializer can only write a derived object held in a base-typed member if that type is
    // declared up front; these attributes declare the condition, result, record and helper types
    // that can appear under this class, including the nested IdcInfo struct.
    [XmlInclude(typeof(CondElementCountCompare))]
    [XmlInclude(typeof(CondElementPresent))]
    [XmlInclude(typeof(CondElementValueStringEquals))]
    [XmlInclude(typeof(CondElementValueInclusiveRange))]
    [XmlInclude(typeof(CondElementValueMemberOf))]
    [XmlInclude(typeof(CondElementValueCompare))]
    [XmlInclude(typeof(Classes_Result))]
    [XmlInclude(typeof(ConditionGroup))]
    [XmlInclude(typeof(Classes_ValueRange))]
    [XmlInclude(typeof(Xml_Information))]
    [XmlInclude(typeof(Type01PackageInformationRecord))]
    [XmlInclude(typeof(Type02PackageDescriptiveTextRecord))]
    [XmlInclude(typeof(Type04PackageHighResolutionGrayscaleImageRecord))]
    [XmlInclude(typeof(Type07PackageUserDefinedImageRecord))]
    [XmlInclude(typeof(Type08PackageSignatureImageRecord))]
    [XmlInclude(typeof(Type09PackageMinutiaeRecord))]
    [XmlInclude(typeof(Type10PackageFacialAndSMTImageRecord))]
    [XmlInclude(typeof(Type13PackageLatentImageRecord))]
    [XmlInclude(typeof(Type14PackageFingerprintImageRecord))]
    [XmlInclude(typeof(Type15PackagePalmprintImageRecord))]
    [XmlInclude(typeof(Type16PackageUserDefinedTestingImageRecord))]
    [XmlInclude(typeof(Type17PackageIrisImageRecord))]
    [XmlInclude(typeof(Type18PackageDNARecord))]
    [XmlInclude(typeof(Type19PackagePlantarImageRecord))]
    [XmlInclude(typeof(Type20PackageSourceRepresentationRecord))]
    [XmlInclude(typeof(Type21PackageAssociatedContextRecord))]
    [XmlInclude(typeof(Type98PackageInformationAssuranceRecord))]
    [XmlInclude(typeof(Type99PackageCBEFFBiometricDataRecord))]
    [XmlInclude(typeof(UndefinedRecord))]
    [XmlInclude(typeof(Xml_Transaction.IdcInfo))]
    public class Xml_Transaction : Element
    {
        #region Fields

        // Static descriptor shared by every instance, pairing the root element name with its
        // namespace; the other record classes' Info descriptors are matched against node names the
        // same way in Refine.
        public static readonly Xml_Information Info = new Xml_Information("PELSALIOBiometricInformationExchangePackage", Xml_Namespace.Melmelin);

        #endregion

        #region Properties

        #region Overrides

        // Built from the node's actual name as read, so any namespace prefix on the root element
        // appears in the title.
        public override string Title { get { return string.Format("Transaction: <{0}>", RootNode.Name); } }

        // Fixed label, unlike Title, which depends on the root node.
        public override string TestTitle { get { return "Transaction"; } }

        #endregion Overrides

        #endregion Properties

        #region Methods

        #region Public

        // XmlSerializer needs a public parameterless constructor to create instances while
        // deserializing; nothing is parsed here.
        public Xml_Transaction()
        {
        }

        // Only hands the root node to the base; no child records exist until Parse is called.
        public Xml_Transaction(XmlNode root)
            : base(root)
        {
        }

        /// <summary>
        /// Test all aspects of this object.        
        /// </summary>
        public override void Test()
        {
            // Checks run in a fixed order and each adds to Results; the Add* calls further down
            // write their results themselves, some into this transaction and some into the records
            // or elements they examine.
            Results.Add(TestRequiredRecords());
            // Record occurrence is reported as an unrestricted result without inspecting the
            // records at all.
            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestOpaque(TestNameFormat("Record Occurrences", null), "Opaque (No Restriction). There may be multiple records in a transaction of each record type other than Type-1."));
            Results.Add(TestTransactionSize());
            Results.Add(TestRecordsReserved());
            Results.Add(TestType1First());
            Results.Add(TestType1OccurOnce());
            // Compares the Type-1 content record quantity with the count of all non-Type-1
            // records, undefined records included.
            Results.Add(Test1_003ContentRecordQuantityEqualsRecordCount());

            // The IDC checks run as a group: the sequence of values, equal image dimensions for
            // shared IDCs, then comparable biometric types for shared IDCs; all three read IDCs
            // through GetIdcValues.
            AddSequentialIdcValues();
            Results.Add(TestSameIdcImgDimEqual());
            Results.Add(TestMatchingIdcsHaveComparableBiometricType());

            // Each SRN/RSP pair test writes its outcome onto the referencing elements, then a
            // transaction-level sequence check of SRN values follows; the ACN/ASP pair below
            // follows the same pattern with Type-21 records.
            AddTest997SrnAndRspMatchesType20SrnAndRsp();
            AddSequentialSrnValues();

            AddTest995AcnAndAspMatchesType21AcnAndAsp();
            AddSequentialAcnValues();

            Results.Add(TestSameT10DiffIdc());
            // AddRange because the resolution check yields one result for each of the two Type-1
            // resolution elements.
            Results.AddRange(TestConditionalType1Resolution());

            // Yields two results when it runs to the end, but a single error result when it stops
            // early on a content summary problem.
            Results.AddRange(TestCntRecAndIdcMatchesRecords());
            // These two attach their results to each Type-4 and each Type-10 record respectively,
            // not to the transaction.
            AddTestConditionalIsr4_005();
            Add10_023_PAS_Conditional();
            Results.Add(Test10_039CondCodeDependent());
            base.Test();
        }

        // Works in two passes: the first builds a typed record for every child node, the second
        // calls Parse on each element, so no record is parsed until all of its siblings exist.
        public override void Parse()
        {
            // Comment nodes are recognised by their node name and left out, so they never become
            // records; every other direct child is kept, in document order.
            foreach (XmlNode child in RootNode.ChildNodes.Cast<XmlNode>()
                .Where(child => child.Name != An2K11_Xml.CommentId))
            {
                Elements.Add(Refine(child));
            }
            foreach (Element element in Elements)
            {
                element.Parse();
            }
        }

        // Picks the record class by comparing the node name against each record type's fully
        // qualified element name with ordinal string equality; the first match wins, and a name
        // matching none of them yields an UndefinedRecord, so the result is never null. Matching
        // is by name only, so a child named like the Type-14 element becomes a Type-14 record
        // whatever its content.
        private static Record Refine(XmlNode child)
        {
            Record element;
            if (child.Name == Type01PackageInformationRecord.Info.FullyQualifiedElementName)
            {
                element = new Type01PackageInformationRecord(child);
            }
            else if (child.Name == Type02PackageDescriptiveTextRecord.Info.FullyQualifiedElementName)
            {
                element = new Type02PackageDescriptiveTextRecord(child);
            }
            else if (child.Name == Type04PackageHighResolutionGrayscaleImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type04PackageHighResolutionGrayscaleImageRecord(child);
            }
            else if (child.Name == Type07PackageUserDefinedImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type07PackageUserDefinedImageRecord(child);
            }
            else if (child.Name == Type08PackageSignatureImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type08PackageSignatureImageRecord(child);
            }
            else if (child.Name == Type09PackageMinutiaeRecord.Info.FullyQualifiedElementName)
            {
                element = new Type09PackageMinutiaeRecord(child);
            }
            else if (child.Name == Type10PackageFacialAndSMTImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type10PackageFacialAndSMTImageRecord(child);
            }
            else if (child.Name == Type13PackageLatentImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type13PackageLatentImageRecord(child);
            }
            else if (child.Name == Type14PackageFingerprintImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type14PackageFingerprintImageRecord(child);
            }
            else if (child.Name == Type15PackagePalmprintImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type15PackagePalmprintImageRecord(child);
            }
            else if (child.Name == Type16PackageUserDefinedTestingImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type16PackageUserDefinedTestingImageRecord(child);
            }
            else if (child.Name == Type17PackageIrisImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type17PackageIrisImageRecord(child);
            }
            else if (child.Name == Type18PackageDNARecord.Info.FullyQualifiedElementName)
            {
                element = new Type18PackageDNARecord(child);
            }
            else if (child.Name == Type19PackagePlantarImageRecord.Info.FullyQualifiedElementName)
            {
                element = new Type19PackagePlantarImageRecord(child);
            }
            else if (child.Name == Type20PackageSourceRepresentationRecord.Info.FullyQualifiedElementName)
            {
                element = new Type20PackageSourceRepresentationRecord(child);
            }
            else if (child.Name == Type21PackageAssociatedContextRecord.Info.FullyQualifiedElementName)
            {
                element = new Type21PackageAssociatedContextRecord(child);
            }
            else if (child.Name == Type98PackageInformationAssuranceRecord.Info.FullyQualifiedElementName)
            {
                element = new Type98PackageInformationAssuranceRecord(child);
            }
            else if (child.Name == Type99PackageCBEFFBiometricDataRecord.Info.FullyQualifiedElementName)
            {
                element = new Type99PackageCBEFFBiometricDataRecord(child);
            }
            else
            {
                // Unknown names are kept as UndefinedRecord rather than dropped, so they still
                // count in RecordCount (unless excluded there) and as other records in
                // TestRequiredRecords.
                element = new UndefinedRecord(child);
            }
            return element;
        }

        // Same output as ToString(false): all results, not only errors.
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Returns a string representation of this element.
        /// </summary>
        /// <param name="errorsOnly">Are only the errors desired and not all of the
        /// results?</param>
        /// <returns></returns>
        public override string ToString(bool errorsOnly = false)
        {
            // Layout is the title, a hard break, this transaction's results, another hard break,
            // then each record's text preceded by blank lines; errorsOnly is passed through so
            // records filter their output the same way.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(Title);
            builder.AppendLine(StringMarkup.HardBreak);
            builder.Append(PrintResults(errorsOnly));
            builder.AppendLine(StringMarkup.HardBreak);
            foreach (Record record in GetRecords())
            {
                // AppendLine(Environment.NewLine) writes two line breaks, leaving an empty line
                // between records.
                builder.AppendLine(Environment.NewLine);
                builder.Append(record.ToString(errorsOnly));
            }
            return builder.ToString();
        }

        public List<Record> GetRecords()
        {
            // Records are taken from the element tree through the base helper; TestType1First and
            // the CNT-REC check read the returned order as the order of records in the
            // transaction.
            return GetElementsByType<Record>(false);
        }

        public List<Record> GetRecordsByName(Xml_Information xInfo)
        {
            // Filters by the descriptor's element name as well as by Record type, e.g.
            // Type01PackageInformationRecord.Info returns the Type-1 records.
            return GetElementsByNameAndType<Record>(xInfo, false);
        }

        public List<Record> GetRecordsByCategoryCode(string code)
        {
            // Compares the code text exactly, so "14" and "014" count as different categories.
            return GetElementsByType<Record>(false).Where(rec => rec.GetRecordCategoryCode() == code).ToList();
        }

        public List<uint> GetIdcValues()
        {
            // Yields one number per record whose IDC element exists and parses as an unsigned
            // integer; records without an IDC, or with a non-numeric one, add nothing, so the list
            // can be shorter than the record list. Example: records with IDC text "0", "1" and "x"
            // give [0, 1].
            List<Record> recs = GetRecords();

            uint uintVal = 0;

            // uintVal is shared by the lambdas: for each record the Where call writes it through
            // the out parameter and the Select that follows reads it before the next record is
            // tested, which works because LINQ passes one item through the whole chain at a time.
            return recs.Select(rec => new { rec, idc = rec.GetIDCElement() }).Where(e => e.idc != null).Where(e => e.idc.GetValueUint(out uintVal, false)).Select(e => uintVal).ToList();
        }

        public List<KeyValuePair<Record, ValueElement>> GetIdcElementsWithParents()
        {
            // Pairs every non-Type-1 record with each IDC element it holds, so a record with two
            // IDC elements gives two pairs; leaving Type-1 out keeps the IDC elements of its
            // content summaries, declared with the same descriptor, out of the pairs.
            return GetRecords().Where(rec => rec.RecordType != 1).SelectMany(rec => rec.GetElementsByNameAndType<ValueElement>(ImageReferenceIdentificationBase.Info, false), (rec, fld) => new KeyValuePair<Record, ValueElement>(rec, fld)).ToList();
        }

        // Holds, for one sample sharing an IDC value, the IDC element, the sample type assigned by
        // GetIdcInfo, and the value used to compare samples of that type (position code, eye label
        // or SMT code per the messages); an empty CompareVal means no such element was found and
        // prints as "No Comparison ID".
        public struct IdcInfo
        {
            internal string CompareVal;
            internal ValueElement IdcElement;
            internal IdcHelper.eIDCTypes Type;

            /// <summary>
            /// theVal defaults to empty, which is how GetIdcInfo records a sample with no
            /// comparison element.
            /// </summary>
            internal IdcInfo(ValueElement theElement, IdcHelper.eIDCTypes theType, string theVal = "")
            {
                IdcElement = theElement;
                Type = theType;
                CompareVal = theVal;
            }
        }
        public int RecordCount(bool includeUndefined = true)
        {
            // Returns 0 when no element list exists yet; otherwise counts records, leaving out
            // UndefinedRecord instances when includeUndefined is false. TestTransactionSize uses
            // the default, so unknown records count toward its limit.
            if (Elements == null)
            {
                return 0;
            }
            List<Record> recs = GetRecords();

            return includeUndefined ? recs.Count() : recs.Count(rec => !(rec is UndefinedRecord));
        }

        public int RecordCount(List<uint> ignoreTypes, bool includeUndefined = true)
        {
            // Same as the overload above but also skips records whose RecordType is in
            // ignoreTypes; passing { 1 } counts the Type-2 to Type-99 records, as
            // Test1_003ContentRecordQuantityEqualsRecordCount does.
            if (Elements == null)
            {
                return 0;
            }
            List<Record> recs = GetRecords();

            return includeUndefined ? recs.Count(rec => !ignoreTypes.Contains(rec.RecordType)) : recs.Count(rec => !(rec is UndefinedRecord) && !ignoreTypes.Contains(rec.RecordType));
        }

        #endregion Public

        #region Private

        private Classes_Result TestRequiredRecords()
        {
            // Counts direct child elements by root node name rather than through GetRecords:
            // exactly one Type-1 and at least one other element gives Ok, anything else Error.
            // Example: two Type-1 and three others produce Error with "Found (2) Type-1 Records,
            // and (3) other records."
            string testName = TestNameFormat("Required Records", An2K11_Xml.Niem);

            int numRec1s = Elements.Count(rec => rec.RootNode.Name == Type01PackageInformationRecord.Info.FullyQualifiedElementName);
            // Everything not named as Type-1 counts as another record here, including undefined
            // records.
            int numRecOthers = Elements.Count(rec => rec.RootNode.Name != Type01PackageInformationRecord.Info.FullyQualifiedElementName);
            Enumerations_eResult res = (numRec1s == 1 && numRecOthers >= 1) ? Enumerations_eResult.Ok : Enumerations_eResult.Error;

            // The plural "s" is added for any Type-1 count other than one, including zero.
            string message = string.Format("Is there only one Type-1 Record and at least one other Record Type present? Found ({0}) Type-1 Record{1}, and ({2}) other records.", numRec1s, numRec1s == 1 ? string.Empty : "s", numRecOthers);

            return new Classes_Result(Enumerations_eLevel.L2, testName, res, message);
        }

        private Classes_Result TestTransactionSize()
        {
            // Counts every record, undefined ones included, against the inclusive limit of 1000
            // named in the message: 1000 records is Ok, 1001 is Error.
            string testName = TestNameFormat("Size", null);
            int size = RecordCount();
            Enumerations_eResult res = size <= 1000 ? Enumerations_eResult.Ok : Enumerations_eResult.Error;
            string message = string.Format("The number of Records present in the transaction ({0}) shall be less than or equal to 1000.", size);

            return new Classes_Result(Enumerations_eLevel.L2, testName, res, message);
        }

        private Classes_Result Test1_003ContentRecordQuantityEqualsRecordCount()
        {
            // A missing Type-1 record or missing quantity element gives Ok with a note that the
            // assertion could not be tested; a non-integer value gives Error; otherwise the value
            // must equal the number of non-Type-1 records. Example: value "3" with records Type-1,
            // Type-2, Type-14, Type-14 counts three and passes.
            string testName = TestNameFormat("CRCEqualsRecordCount", null);

            Xml_Information crQuant = Type01_ContentRecordQuantity.Info;
            Xml_Information r1 = Type01PackageInformationRecord.Info;

            StringBuilder message = new StringBuilder(string.Format("Element <{0}> value in Record <{1}> must equal the sum of the Type-2 through Type-99 records contained in the transaction. ", crQuant.FullyQualifiedElementName, r1.FullyQualifiedElementName));

            // Only the first Type-1 record is consulted; TestType1OccurOnce reports when there is
            // more than one.
            Record r1Rec = GetRecordsByName(r1).FirstOrDefault();
            if (r1Rec == null)
            {
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok, message.Append("Record <" + r1.FullyQualifiedElementName + "> is not present, so this assertion cannot be tested.").ToString());
            }

            ValueElement crQuantElement = r1Rec.GetElementsByNameAndType<ValueElement>(crQuant, true).FirstOrDefault();
            if (crQuantElement == null)
            {
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok, message.Append("Element <" + crQuant.FullyQualifiedElementName + "> is not present, so this assertion cannot be tested.").ToString());
            }

            // Undefined records count here, since includeUndefined keeps its default.
            int recordCountNon1 = RecordCount(new List<uint> { 1 });

            // The raw text is read before the integer parse so the error message can show exactly
            // what was found.
            string valString = crQuantElement.GetValueString(crQuantElement.AllowWhiteSpace);
            uint actualUint;
            if (!crQuantElement.GetValueUint(out actualUint, false))
            {
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Error, message.Append("Element <" + crQuant.FullyQualifiedElementName + "> contains a non-Integer value (" + valString + ").").ToString());
            }
            message.Append("Element <" + crQuant.FullyQualifiedElementName + "> contains value (" + valString + "). ");
            message.Append("The number of Type-2 through Type-99 records present is (" + recordCountNon1 + "). ");
            Enumerations_eResult result = recordCountNon1 == actualUint ? Enumerations_eResult.Ok : Enumerations_eResult.Error;
            return new Classes_Result(Enumerations_eLevel.L2, testName, result, message.ToString());
        }

        private void Add10_023_PAS_Conditional()
        {
            // For each Type-10 record: if its capture source code equals "TYPE20", the record must
            // hold a source representation element and at least one Type-20 record must exist in
            // the transaction. The result goes into that Type-10 record's Results, so nothing is
            // added when there are no Type-10 records.
            string testName = TestNameFormat("10.023-PAS-Conditional", null);

            Xml_Information rec10Info = Type10PackageFacialAndSMTImageRecord.Info;
            Xml_Information rec20Info = Type20PackageSourceRepresentationRecord.Info;
            Xml_Information rec10ElemInfo10 = Type10_CaptureSourceCode.Info;
            Xml_Information rec20ElemInfo20 = SourceRepresentationBase.Info;

            List<Record> rec10RecList = GetRecordsByName(rec10Info);
            List<Record> rec20RecList = GetRecordsByName(rec20Info);

            // Built once outside the loop because the presence of Type-20 records is the same for
            // every Type-10 record.
            CondElementPresent cond20 = new CondElementPresent(rec20Info, rec20RecList);

            foreach (Record r10Rec in rec10RecList)
            {
                // Only the first capture source code element is tested; the source representation
                // elements are looked up in this same Type-10 record.
                ValueElement rec10ElemMatchValue10 = r10Rec.GetElementsByNameAndType<ValueElement>(rec10ElemInfo10, false).FirstOrDefault();
                List<ValueElement> rec20ElemMatchList20 = r10Rec.GetElementsByNameAndType<ValueElement>(rec20ElemInfo20, false);

                CondElementValueStringEquals cond10IfSource = new CondElementValueStringEquals(rec10ElemInfo10, rec10ElemMatchValue10, "TYPE20");
                CondElementPresent cond20ThenSrnRsp = new CondElementPresent(rec20ElemInfo20, rec20ElemMatchList20);
                const bool immdTestStopDefault = true;
                // Both 'then' conditions go into one group, so the record's own source
                // representation and the presence of a Type-20 record are required together.
                ConditionGroup conditionGroup = new ConditionGroup(new List<IConditional> { cond20ThenSrnRsp, cond20 }, immdTestStopDefault);

                r10Rec.Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testName, cond10IfSource, conditionGroup));
            }
        }

        private List<Classes_Result> TestCntRecAndIdcMatchesRecords()
        {
            // Checks the Type-1 content summaries against the records present in two halves.
            // CNT-REC: each summary's category code must be an integer and the codes, in order,
            // must equal the RecordType of each non-Type-1 record in order. CNT-IDC: the summaries
            // must carry one IDC each and, in order, equal the IDC values read from the records.
            // Most failures return a one-item list at once; a full pass returns both results.
            string testNameRec = TestNameFormat("CNT-REC-Matches Records", An2K11_Xml.Niem);
            string testNameIdc = TestNameFormat("CNT-IDC-Matches Records", An2K11_Xml.Niem);
            Xml_Information c1ContRecSummaryInfo = Type01_ContentRecordSummary.Info;
            Xml_Information c2ContRecSummCatCodeInfo = RecordCategoryCodeBase.Info;
            Xml_Information c2ContRecSummIdcInfo = ImageReferenceIdentificationBase.Info;
            Xml_Information recType1Info = Type01PackageInformationRecord.Info;
            StringBuilder messageRec = new StringBuilder(string.Format("All records in the transaction (other than Type-1) must appear in the order specified by the <{0}> element in the <{1}> elements of record <{2}>. ",
                                                        c2ContRecSummCatCodeInfo.FullyQualifiedElementName, c1ContRecSummaryInfo.FullyQualifiedElementName, recType1Info.FullyQualifiedElementName));
            StringBuilder messageIdc = new StringBuilder(string.Format("All records in the transaction (other than Type-1) must contain the IDC value specified by the <{0}> element in the <{1}> elements of record <{2}>. ",
                                                        c2ContRecSummIdcInfo.FullyQualifiedElementName, c1ContRecSummaryInfo.FullyQualifiedElementName, recType1Info.FullyQualifiedElementName));

            // Collects content summary elements found anywhere under the transaction, in the order
            // the base helper returns them; their position drives the positional comparisons
            // below.
            List<Element> c2ContRecSummInfoColl = GetElementsByName(c1ContRecSummaryInfo, true);
            List<uint> c2ContRecSummCatCodeList = new List<uint>();
            List<uint> otherRecCatCodeList = new List<uint>();
            List<ValueElement> c2ContRecSummIdcValList = new List<ValueElement>();

            // Starts at 1 so error messages number summaries from one, e.g. "element 2 of 5".
            int c2Count = 1;
            foreach (Element element in c2ContRecSummInfoColl)
            {
                ValueElement c2ContRecSummCatCodeVal = element.GetElementsByNameAndType<ValueElement>(c2ContRecSummCatCodeInfo, true).FirstOrDefault();
                ValueElement c2ContRecSummIdcVal = element.GetElementsByNameAndType<ValueElement>(c2ContRecSummIdcInfo, true).FirstOrDefault();
                // A summary without a category code stops the whole test with only a CNT-REC
                // error; the IDC half is not reported.
                if (c2ContRecSummCatCodeVal == null)
                {
                    return new List<Classes_Result>
                    {
                        new Classes_Result(Enumerations_eLevel.L2, testNameRec, Enumerations_eResult.Error, messageRec.Append(string.Format("Element <{0}> is missing in <{1}> element {2} of {3}.", c2ContRecSummCatCodeInfo.FullyQualifiedElementName, c1ContRecSummaryInfo.FullyQualifiedElementName, c2Count, c2ContRecSummInfoColl.Count)).ToString())
                    };
                }

                string valString = c2ContRecSummCatCodeVal.GetValueString(c2ContRecSummCatCodeVal.AllowWhiteSpace);
                uint uintVal;
                if (!c2ContRecSummCatCodeVal.GetValueUint(out uintVal, false))
                {
                    return new List<Classes_Result>
                    {
                        new Classes_Result(Enumerations_eLevel.L2, testNameRec, Enumerations_eResult.Error, messageRec.Append(string.Format("Element <{0}> value ({1}) is not a positive Integer for <{2}> element {3} of {4}.", c2ContRecSummCatCodeInfo.FullyQualifiedElementName, valString, c1ContRecSummaryInfo.FullyQualifiedElementName, c2Count, c2ContRecSummInfoColl.Count)).ToString())
                    };
                }

                // Summaries without an IDC are still counted for category codes; the shortfall
                // shows up later as an IDC count mismatch.
                if (c2ContRecSummIdcVal != null)
                {
                    c2ContRecSummIdcValList.Add(c2ContRecSummIdcVal);
                }

                c2ContRecSummCatCodeList.Add(uintVal);
                c2Count++;
            }

            // Record types of all non-Type-1 records in record order, undefined records included
            // with their RecordType.
            otherRecCatCodeList.AddRange(GetRecords().Where(rec => rec.RecordType != 1).Select(rec => rec.RecordType));

            // Lengths must match before positions are compared. Example: three summaries against
            // two non-Type-1 records give "(3) does not equal ... (2)".
            if (c2ContRecSummCatCodeList.Count != otherRecCatCodeList.Count)
            {
                return new List<Classes_Result>
                {
                    new Classes_Result(Enumerations_eLevel.L2, testNameRec, Enumerations_eResult.Error,
                        messageRec.Append(
                            string.Format(
                                "The number of <{0}> elements ({1}) does not equal the number of Type-2 through Type-99 records present ({2})",
                                c2ContRecSummCatCodeInfo.FullyQualifiedElementName,
                                c2ContRecSummCatCodeList.Count, otherRecCatCodeList.Count)).ToString())
                };
            }

            int countRec = c2ContRecSummCatCodeList.Count;
            // Both lists are rendered once so any positional mismatch message can show them in
            // full.
            string c2ContRecSummCatCodeListStr = CsvFormat.GetCsvFromList(c2ContRecSummCatCodeList, true);
            string otherRecCatCodeListStr = CsvFormat.GetCsvFromList(otherRecCatCodeList, true);
            // Compares position by position and reports the first difference along with both
            // lists. Example: specified [2, 14, 14] and present [2, 14, 10] fail at position 3,
            // with Record Type 10 found where 14 is specified.
            for (int i = 0; i < c2ContRecSummCatCodeList.Count; i++)
            {
                if (c2ContRecSummCatCodeList[i] != otherRecCatCodeList[i])
                {
                    return new List<Classes_Result>
                    {
                        new Classes_Result(Enumerations_eLevel.L2, testNameRec, Enumerations_eResult.Error, messageRec.Append(string.Format("Record Type {0} was found at position {1} in the transaction (not including Record Type-1), but Record Type {2} is specified in the related <{3}> element. The specified record types are [{4}] and the record types present are [{5}]. ", otherRecCatCodeList[i], i + 1, c2ContRecSummCatCodeList[i], c2ContRecSummCatCodeInfo.FullyQualifiedElementName, c2ContRecSummCatCodeListStr, otherRecCatCodeListStr)).ToString())
                    };
                }
            }

            Classes_Result matchNumRes = null;
            List<ValueElement> c2ContRecSummIdcs = c2ContRecSummIdcValList.Where(idc => idc != null).ToList();
            int countIdcC2 = c2ContRecSummIdcValList.Count(idc => idc != null);
            // Present IDC values come from GetIdcValues, one per record with a numeric IDC, in
            // record order.
            List<uint> otherRecIdcValList = GetIdcValues();
            List<uint> c2ContRecIdcValList = new List<uint>();

            // This numeric list is only used to print the specified IDC values; summaries whose
            // IDC is not numeric are left out of it.
            foreach (ValueElement c2IdcVal in c2ContRecSummIdcs)
            {
                uint uintVal;
                if (c2IdcVal.GetValueUint(out uintVal, false))
                {
                    c2ContRecIdcValList.Add(uintVal);
                }
            }
            string c2ContRecIdcListStr = CsvFormat.GetCsvFromList(c2ContRecIdcValList, true);
            string otherRecIdcListStr = CsvFormat.GetCsvFromList(otherRecIdcValList, true);

            // Every summary must carry an IDC: e.g. five category codes but four IDC elements give
            // an IDC count error, which is kept and returned next to the CNT-REC Ok result at the
            // end.
            if (countIdcC2 != countRec)
            {
                matchNumRes = new Classes_Result(Enumerations_eLevel.L2, testNameIdc, Enumerations_eResult.Error, messageIdc.Append(string.Format("The number of <{0}> elements ({1}) does not equal the number of <{2}> elements ({3})", c2ContRecSummIdcInfo.FullyQualifiedElementName, countIdcC2, c2ContRecSummCatCodeInfo.FullyQualifiedElementName, countRec)).ToString());
            }
            else if (countIdcC2 != otherRecIdcValList.Count())
            {
                matchNumRes = new Classes_Result(Enumerations_eLevel.L2, testNameIdc, Enumerations_eResult.Error, messageIdc.Append(string.Format("The number of <{0}> elements ({1}) does not equal the number of IDC values present ({2})", c2ContRecSummIdcInfo.FullyQualifiedElementName, countIdcC2, otherRecIdcValList.Count())).ToString());
            }
            else
            {
                // Positional IDC comparison; the first mismatch returns only the CNT-IDC error,
                // dropping the CNT-REC Ok result already earned.
                for (int i = 0; i < countIdcC2; i++)
                {
                    uint idc;
                    if (!c2ContRecSummIdcs[i].GetValueUint(out idc, false))
                    {
                        matchNumRes = new Classes_Result(Enumerations_eLevel.L2, testNameIdc, Enumerations_eResult.Error, messageIdc.Append(string.Format("Element <{0}> value ({1}) is not a positive Integer for <{2}> element {3} of {4}.", c2ContRecSummIdcInfo.FullyQualifiedElementName, c2ContRecSummIdcs[i].GetValueString(c2ContRecSummIdcs[i].AllowWhiteSpace), c1ContRecSummaryInfo.FullyQualifiedElementName, i, c2ContRecSummInfoColl.Count)).ToString());
                    }
                    if (idc == otherRecIdcValList[i])
                    {
                        continue;
                    }
                    return new List<Classes_Result>
                    {
                        new Classes_Result(Enumerations_eLevel.L2, testNameIdc, Enumerations_eResult.Error, messageIdc.Append(string.Format("IDC value {0} was found at position {1} in the transaction (not including Record Type-1), but IDC value {2} is specified in the related <{3}> element. The specified IDC values are [{4}] and the IDC values present are [{5}]. ", otherRecIdcValList[i], i + 1, idc, c2ContRecSummIdcInfo.FullyQualifiedElementName, c2ContRecIdcListStr, otherRecIdcListStr)).ToString())
                    };
                }
            }

            // The earlier length check made both category lists equal in length, so reaching here
            // with either empty means both are; two Ok results are returned in place of anything
            // prepared above.
            if (otherRecCatCodeList.Count == 0 || countRec == 0)
            {
                return new List<Classes_Result>
                {
                    new Classes_Result(Enumerations_eLevel.L2, testNameRec, Enumerations_eResult.Ok, messageRec.Append("No records are specified and no records are present.").ToString()),
                    new Classes_Result(Enumerations_eLevel.L2, testNameIdc, Enumerations_eResult.Ok, messageIdc.Append("No IDC values are specified and no records are present.").ToString())
                };
            }

            // Still null only when both IDC counts agreed and every position matched.
            if (matchNumRes == null)
            {
                matchNumRes = new Classes_Result(Enumerations_eLevel.L2, testNameIdc, Enumerations_eResult.Ok, messageIdc.Append(string.Format("The ({0}) specified IDC values [{1}] match the ({2}) IDC values that are present [{3}].", countIdcC2, c2ContRecIdcListStr, otherRecIdcValList.Count(), otherRecIdcListStr)).ToString());
            }
            List<Classes_Result> returnList = new List<Classes_Result>
            {
                new Classes_Result(Enumerations_eLevel.L2, testNameRec, Enumerations_eResult.Ok, messageRec.Append(string.Format("The ({0}) specified records [{1}] match the ({2}) records that are present [{3}].", countRec, c2ContRecSummCatCodeListStr, otherRecCatCodeList.Count, otherRecCatCodeListStr)).ToString()),
                matchNumRes // check for idcs match
            };
            return returnList;
        }

        private Classes_Result TestRecordsReserved()
        {
            // Reads every record category code element under the transaction, such as those in the
            // Type-1 content summaries, and reports Error if any falls inside the reserved ranges
            // 11, 12 or 22 to 97.
            string testName = TestNameFormat("Records-Reserved", An2K11_Xml.Niem);

            string message = "Record category codes 11, 12, and 22 to 97 are reserved.";
            // Single codes are written as one-value ranges so every reserved code goes through the
            // same range check.
            List<Classes_ValueRange> invalid = new List<Classes_ValueRange>
            {
                new Classes_ValueRange(11, 11),
                new Classes_ValueRange(12, 12),
                new Classes_ValueRange(22, 97)
            };

            List<ValueElement>
                recCats = GetElementsByNameAndType<ValueElement>(RecordCategoryCodeBase.Info, true).ToList();

            // lValid ends up holding the elements whose code lands inside a reserved range, since
            // an Ok outcome from the membership check marks a member. Example: codes 2, 14 and 30
            // leave only 30.
            List<ValueElement>
                lValid = recCats.Where(
                    recCat => AssertTest.MemberOfMultipleRanges(Enumerations_eLevel.L2, testName,
                        recCat.GetValueString(false), invalid).Results == Enumerations_eResult.Ok).ToList();

            // Elements with empty text are removed before the list is reported.
            lValid.RemoveAll(res => res.GetValueString(false) == string.Empty);

            if (lValid.Count == 0)
            {
                message += " No record types in the transaction are reserved.";
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok, message);
            }

            else
            {
                string sValidList = "";
                // Builds "30, 45, " and then cuts at the last space and the last comma to leave
                // "30, 45".
                sValidList = lValid.Aggregate(sValidList,
                    (current, sValid) => current + (sValid.GetValueString(false) + ", "));
                sValidList = sValidList.Remove(sValidList.LastIndexOf(' '));
                sValidList = sValidList.Remove(sValidList.LastIndexOf(','));

                message += string.Format(" The following reserved category codes are present: ({0}).", sValidList);
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Error, message);
            }
        }

        private Classes_Result TestType1OccurOnce()
        {
            // Counts Type-1 records by name through GetRecordsByName; zero or more than one is
            // Error.
            string testName = TestNameFormat("Type1-OccursOnce", An2K11_Xml.Niem);

            List<Record> recsList = GetRecordsByName(Type01PackageInformationRecord.Info);
            int count = recsList.Count();

            string message = string.Format("The number of Type-1 Records present ({0}) shall be equal to the expected number ({1}).", count, 1);
            return new Classes_Result(Enumerations_eLevel.L2, testName, count == 1 ? Enumerations_eResult.Ok : Enumerations_eResult.Error, message);
        }

        private Classes_Result TestType1First()
        {
            // An empty transaction is Error; otherwise the first record's root name must equal the
            // Type-1 element name.
            string testName = TestNameFormat("Type1-First", An2K11_Xml.Niem);
            List<Record> recList = GetRecords();

            if (recList.Count == 0)
            {
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Error, "No Records are present in the transaction");
            }

            string value = recList.First().GetRootName();
            string element = Type01PackageInformationRecord.Info.FullyQualifiedElementName;

            string message = string.Format("The name of the first Record present{0} shall be equal to the expected value ({1}).", (value != string.Empty ? " (" + value + ")" : string.Empty), element);

            // The equality result keeps its outcome, but its message is replaced by one that names
            // the record found, with the name part omitted when the root name is empty.
            Classes_Result res = AssertTest.Equal(Enumerations_eLevel.L2, testName, value, element);
            res.Message = message;
            return res;
        }

        private void AddSequentialIdcValues()
        {
            // Hands all numeric IDC values, in record order, to the shared sequence test; the
            // final argument here is 0, where the SRN and ACN checks pass 1.
            string testName = TestNameFormat("IDC-SequentialValues", null);
            List<uint> idcValList = GetIdcValues();
            Results.AddRange(AN_500_295_Tests.IntListIsInSequenceWithNoGapsIgnoreOrder(testName, "IDC", idcValList, 0));
        }

        private Classes_Result TestMatchingIdcsHaveComparableBiometricType()
        {
            // Runs only when some IDC value appears more than once; comparing against Distinct
            // detects this, e.g. [0, 1, 1] has 3 values but 2 distinct. Values are grouped by IDC
            // and each group is judged by CompareAllIdcFields, which appends to testMessage and
            // returns the combined outcome.
            string testName = TestNameFormat("MatchingIDCValues-ComparableBiometricTypes", null);
            // Starts Ok and can only be raised to Warning or Error by CompareAllIdcFields.
            Enumerations_eResult finalResult = Enumerations_eResult.Ok;
            StringBuilder testMessage = new StringBuilder("Are all matching IDC values from the same biometric sample type (or from a comparable derivative type)? Refer to test note t-5 in PELSALIO SP 500-295 for full details. ");
            List<uint> idcRecs = GetIdcValues();
            if (idcRecs.Count() == idcRecs.Distinct().Count())
            {
                testMessage.Append(" No matching IDC values are present, so there is no requirement for comparable biometric types.");
                return new Classes_Result(
                        Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok,
                        testMessage.ToString());
            }

            // Element-level pairs are needed to find, for each shared value, which records and
            // elements carry it.
            List<KeyValuePair<Record, ValueElement>> idcFldRecs = GetIdcElementsWithParents();

            IEnumerable<IGrouping<uint, uint>> idcOccurrences = idcRecs
                .GroupBy(x => x);

            finalResult = CompareAllIdcFields(testName, testMessage, finalResult, idcFldRecs, idcOccurrences);

            return new Classes_Result(
                Enumerations_eLevel.L2, testName, finalResult,
                testMessage.ToString());
        }

        private static Enumerations_eResult CompareAllIdcFields(string testName, StringBuilder testMessage, Enumerations_eResult finalResult, List<KeyValuePair<Record, ValueElement>> idcFldRecs, IEnumerable<IGrouping<uint, uint>> idcOccur)
        {
            // Walks each group of records sharing one IDC value, classifies every sample with
            // GetIdcInfo and decides from the set of distinct sample types. Mixed types are
            // accepted only for certain combinations with matching comparison IDs; a single type
            // goes to HandleSameSampleTypes. finalResult only moves upward: a Warning never
            // replaces an Error already set, while an Error replaces anything.
            IList<IGrouping<uint, uint>> idcOccurrences = idcOccur as IList<IGrouping<uint, uint>> ?? idcOccur.ToList();
            // The groups are materialised once above because they are enumerated twice, for this
            // count and for the loop.
            int setCount = idcOccurrences.Count(e => e.Count() > 1);
            // Chooses singular or plural wording, e.g. setCount 2 gives "There are (2) sets of
            // shared IDC values."
            testMessage.Append(string.Format(" There {0} IDC values. ", setCount > 1 ? "are (" + setCount + ") sets of shared" : setCount == 0 ? "no sets of shared" : "is (" + setCount + ") set of shared"));

            int setCounter = 1;

            foreach (IGrouping<uint, uint> set in idcOccurrences)
            {
                uint temp = 0;

                if (set.Count() <= 1)
                {
                    continue;
                }
                testMessage.Append(string.Format(" **Set {0}/{1}** IDC value ({2}) is shared by the following ({3}) biometric samples: [", setCounter++, setCount, set.Key, set.Count()));
                // Picks the IDC elements whose value parses to this set's key, reusing the shared
                // temp the same way GetIdcValues does.
                List<KeyValuePair<Record, ValueElement>> fldRecs = idcFldRecs.Where(fldRec => fldRec.Value.GetValueUint(out temp, false) && temp == set.Key).Select(fldRec => fldRec).ToList();
                List<IdcInfo> idcCompareList = new List<IdcInfo>();
                GetIdcInfo(fldRecs, idcCompareList);

                // Lists each sample as type, record type and comparison ID, e.g. "Finger (Record
                // Type:14, Comparison ID: 2), ".
                string testMsgStrCat = idcCompareList.Aggregate("",
                                                    (current, item) =>
                                                    current +
                                                    string.Format("{0} (Record Type:{1}, {2}), ",
                                                                  IdcHelper.StringFromIdcType(item.Type),
                                                                  item.IdcElement.RecordType,
                                                                  item.CompareVal == string.Empty
                                                                      ? "No Comparison ID"
                                                                      : "Comparison ID: " + item.CompareVal));

                // Cuts from the last comma onward, removing the trailing ", " left by the
                // aggregation.
                testMsgStrCat = testMsgStrCat.Remove(testMsgStrCat.LastIndexOf(','));
                testMessage.Append(testMsgStrCat);

                List<IdcHelper.eIDCTypes> typeList = new List<IdcHelper.eIDCTypes>();

                // Distinct types in first-seen order; the Where filter reads typeList as it grows,
                // so a type already added is skipped for later items.
                foreach (IdcInfo item in idcCompareList.Where(item => !typeList.Contains(item.Type)))
                {
                    typeList.Add(item.Type);
                }

                // Several types share this IDC; the branches are tested in order and the first
                // whose condition holds decides.
                if (typeList.Count > 1)
                {
                    // Mixes drawn entirely from IdcHelper.IdcSmt only warn.
                    if (typeList.All(t => IdcHelper.IdcSmt.Contains(t)))
                    {
                        testMessage.Append("], which is a warning due to mixed SMT (Scar, Mark, and/or Tattoo) types. ");
                        if (finalResult != Enumerations_eResult.Error)
                        {
                            finalResult = Enumerations_eResult.Warning;
                        }
                    }
                    else if (typeList.All(t => IdcHelper.IdcFingerPalmAllowed.Contains(t)) && typeList.Contains(IdcHelper.eIDCTypes.Finger) && typeList.Contains(IdcHelper.eIDCTypes.Palm))
                    {
                        // Finger and Palm together: the reference ID is taken from the first
                        // Finger or Palm sample and must be "33" or "36"; then every sample other
                        // than Minutiae must carry that same ID. Example: Finger "33" with Palm
                        // "33" is Ok, Finger "2" with Palm "2" is Error.
                        string compareVal = idcCompareList.First(v => v.Type == IdcHelper.eIDCTypes.Finger || v.Type == IdcHelper.eIDCTypes.Palm).CompareVal;
                        List<string> possVal = new List<string> { "33", "36" };
                        if (!possVal.Contains(compareVal))
                        {
                            testMessage.Append("], which is an error due to mixed Finger and Palm types with non-hypothenar comparison IDs (position codes 33 or 36). ");
                            finalResult = Enumerations_eResult.Error;
                        }
                        else if (idcCompareList.Any(g => g.Type != IdcHelper.eIDCTypes.Minutiae && g.CompareVal != compareVal))
                        {
                            testMessage.Append("], which is an error due to non-matching comparison IDs (position codes) for palm-comparable biometric types (Palm, Finger, Minutiae, and Friction Ridge). ");
                            finalResult = Enumerations_eResult.Error;
                        }
                        else
                        {
                            testMessage.Append("], which is OK due to hypothenar matching comparison IDs (position codes 33 or 36) of Finger and Palm types. ");
                        }
                    }
                    else if (typeList.All(t => IdcHelper.IdcMinutiaeAllowed.Contains(t)) && typeList.Contains(IdcHelper.eIDCTypes.Minutiae) && (typeList.Count == 2 || (typeList.Count == 3 && typeList.Contains(IdcHelper.eIDCTypes.FrictionRidgeType))))
                    {
                        // Minutiae with one other type, optionally plus FrictionRidgeType:
                        // minutiae samples carry no comparison ID, so only the others must share
                        // the ID of the first non-minutiae sample, which exists because at least
                        // two types are present.
                        string compareVal = idcCompareList.First(v => v.Type != IdcHelper.eIDCTypes.Minutiae).CompareVal;
                        if (idcCompareList.Any(g => g.Type != IdcHelper.eIDCTypes.Minutiae && g.CompareVal != compareVal))
                        {
                            testMessage.Append("], which is an error due to non-matching comparison IDs for minutiae-comparable types (Minutiae and one of Finger, Palm, OR Plantar--Friction Ridge is optional). ");
                            finalResult = Enumerations_eResult.Error;
                        }
                        else
                        {
                            testMessage.Append("], which is Ok for minutiae-comparable types (Minutiae and one of Finger, Palm, OR Plantar--Friction Ridge is optional). ");
                        }
                    }
                    else if (typeList.All(t => IdcHelper.IdcFrictionRidgeAllowed.Contains(t)) && typeList.Contains(IdcHelper.eIDCTypes.FrictionRidgeType) && typeList.Count == 2)
                    {
                        // Exactly two types, one being FrictionRidgeType: every sample of both
                        // types must share the first sample's comparison ID.
                        string compareVal = idcCompareList.First().CompareVal;
                        if (idcCompareList.Any(g => g.CompareVal != compareVal))
                        {
                            testMessage.Append("], which is an error due to non-matching comparison IDs (position codes) for friction-ridge-comparable types (Friction Ridge, Finger, Palm, and Plantar). ");
                            finalResult = Enumerations_eResult.Error;
                        }
                        else
                        {
                            testMessage.Append("], which is Ok due to matching comparison IDs (position codes) for friction-ridge-comparable types (Friction Ridge, Finger, Palm, and Plantar). ");
                        }
                    }
                    else if (typeList.Contains(IdcHelper.eIDCTypes.Other) && typeList.Count == 2)
                    {
                        // Exactly two types where one is Other, the class for record types
                        // GetIdcInfo does not classify, gives a warning.
                        testMessage.Append("], which is a warning due to matching IDC values for mixed supported and unsupported biometric sample types. ");
                        if (finalResult != Enumerations_eResult.Error)
                        {
                            finalResult = Enumerations_eResult.Warning;
                        }
                    }
                    else
                    {
                        // Any other mix of types is an error.
                        testMessage.Append("], which is an error due to matching IDC values for non-comparable biometric sample types. ");
                        finalResult = Enumerations_eResult.Error;
                    }
                }
                else
                {
                    // With fewer than two classified samples there is nothing to compare; the
                    // guard also means HandleSameSampleTypes gets a non-empty list.
                    if (idcCompareList.Count <= 1)
                    {
                        continue;
                    }
                    finalResult = HandleSameSampleTypes(testName, testMessage, finalResult, idcCompareList);
                }
            }
            return finalResult;
        }

        private static void GetIdcInfo(IEnumerable<KeyValuePair<Record, ValueElement>> repeatingIdcs, ICollection<IdcInfo> idcCompareList)
        {
            // Classifies each record/IDC pair by record type and, where the type has one, reads
            // the comparison element: the finger position code for Type-4, the SMT code for
            // non-face Type-10, and the record's own IDC comparison element for Types 13, 14, 15,
            // 17 and 19. Type-9 is Minutiae with no comparison value and any other record type is
            // Other. Entries are added in input order, and a missing comparison element leaves
            // CompareVal empty.
            foreach (KeyValuePair<Record, ValueElement> fldRec in repeatingIdcs)
            {
                switch (fldRec.Key.RecordType)
                {
                    // High resolution grayscale fingerprint
                    case 4:
                        {
                            // Type-4 takes its comparison ID from the first finger position code
                            // found in the record.
                            ValueElement fingerPos = fldRec.Key.GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info, true).FirstOrDefault();
                            idcCompareList.Add(fingerPos == null ? new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Finger) : new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Finger, fingerPos.GetValueString(fingerPos.AllowWhiteSpace)));
                        }
                        break;
                    // Minutiae
                    case 9:
                        {
                            idcCompareList.Add(new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Minutiae));
                        }
                        break;
                    // Face or SMT
                    case 10:
                         {
                            // The Face/SMT split comes from the Type-10 record itself; a record
                            // numbered 10 that is not that class is treated as Face.
                            IdcHelper.eIDCTypes idcType = fldRec.Key is Type10PackageFacialAndSMTImageRecord ? ((Type10PackageFacialAndSMTImageRecord)fldRec.Key).GetIdcType() : IdcHelper.eIDCTypes.Face;
                            if (idcType == IdcHelper.eIDCTypes.Face)
                            {
                                idcCompareList.Add(new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Face));
                            }
                            else
                            {
                                ValueElement smtCode = fldRec.Key.GetElementsByNameAndType<ValueElement>(Type10_PhysicalFeatureRALSAVIACode.Info, true).FirstOrDefault();
                                idcCompareList.Add(smtCode == null ? new IdcInfo(fldRec.Value, idcType) : new IdcInfo(fldRec.Value, idcType, smtCode.GetValueString(smtCode.AllowWhiteSpace)));
                            }
                        }
                        break;
                    // Latent
                    case 13:
                        {
                            // Latent samples are classed as FrictionRidgeType, the type the
                            // mixed-type rules pair with finger, palm or plantar samples.
                            ValueElement latComp = fldRec.Key is Type13PackageLatentImageRecord ? ((Type13PackageLatentImageRecord)fldRec.Key).GetIdcCompElement() : null;
                            idcCompareList.Add(latComp == null ? new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.FrictionRidgeType) : new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.FrictionRidgeType, latComp.GetValueString(latComp.AllowWhiteSpace)));
                        }
                        break;
                    // Fingerprint
                    case 14:
                        {
                            ValueElement fingerComp = fldRec.Key is Type14PackageFingerprintImageRecord ? ((Type14PackageFingerprintImageRecord)fldRec.Key).GetIdcCompElement() : null;
                            idcCompareList.Add(fingerComp == null ? new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Finger) : new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Finger, fingerComp.GetValueString(fingerComp.AllowWhiteSpace)));
                        }
                        break;
                    // Palm
                    case 15:
                        {
                            ValueElement palmComp = fldRec.Key is Type15PackagePalmprintImageRecord ? ((Type15PackagePalmprintImageRecord)fldRec.Key).GetIdcCompElement() : null;
                            idcCompareList.Add(palmComp == null ? new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Palm) : new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Palm, palmComp.GetValueString(palmComp.AllowWhiteSpace)));
                        }
                        break;
                    // Iris
                    case 17:
                        {
                            ValueElement irisComp = fldRec.Key is Type17PackageIrisImageRecord ? ((Type17PackageIrisImageRecord)fldRec.Key).GetIdcCompElement() : null;
                            idcCompareList.Add(irisComp == null ? new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Iris) : new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Iris, irisComp.GetValueString(irisComp.AllowWhiteSpace)));
                        }
                        break;
                    // Plantar
                    case 19:
                        {
                            ValueElement plComp = fldRec.Key is Type19PackagePlantarImageRecord ? ((Type19PackagePlantarImageRecord)fldRec.Key).GetIdcCompElement() : null;
                            idcCompareList.Add(plComp == null ? new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Plantar) : new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Plantar, plComp.GetValueString(plComp.AllowWhiteSpace)));
                        }
                        break;
                    // All others
                    default:
                        idcCompareList.Add(new IdcInfo(fldRec.Value, IdcHelper.eIDCTypes.Other));
                        break;
                }
            }
        }

        private static Enumerations_eResult HandleSameSampleTypes(string testName, StringBuilder testMessage, Enumerations_eResult finalResult, List<IdcInfo> idcCompareList)
        {
            // Judges a set whose samples all have one type, using the first sample's comparison ID
            // as reference. Finger, FrictionRidgeType, Palm, Plantar and Iris need every ID to
            // match, else Error; SMT types only warn on a difference; Face and Minutiae pass
            // without comparing. An empty CompareVal counts as a value, so two fingers both
            // lacking comparison IDs match.
            if (idcCompareList == null)
            {
                finalResult = Enumerations_eResult.Error;
                return finalResult;
            }
            string compareVal = idcCompareList.First().CompareVal;

            IdcHelper.eIDCTypes idcType = idcCompareList.First().Type;
            switch (idcType)
            {
                case IdcHelper.eIDCTypes.Finger:
                case IdcHelper.eIDCTypes.FrictionRidgeType:
                case IdcHelper.eIDCTypes.Palm:
                case IdcHelper.eIDCTypes.Plantar:

                    if (idcCompareList.Any(g => g.CompareVal != compareVal))
                    {
                        testMessage.Append(string.Format("], which is an error due to non-matching comparison IDs (position codes) for {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                        finalResult = Enumerations_eResult.Error;
                    }
                    else
                        testMessage.Append(string.Format("], which is Ok due to matching comparison IDs (position codes) for {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                    break;
                case IdcHelper.eIDCTypes.Face:
                    testMessage.Append(string.Format("], which is Ok due to matching IDC values for {0} biometric sample type (no comparison IDs exist for this type). ", IdcHelper.StringFromIdcType(idcType)));
                    break;
                case IdcHelper.eIDCTypes.Iris:
                    if (idcCompareList.Any(g => g.CompareVal != compareVal))
                    {
                        testMessage.Append(string.Format("], which is an error due to non-matching comparison IDs (eye labels) for {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                        finalResult = Enumerations_eResult.Error;
                    }
                    else
                        testMessage.Append(string.Format("], which is Ok due to matching comparison IDs (eye labels) for {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                    break;
                case IdcHelper.eIDCTypes.Minutiae:
                    testMessage.Append(string.Format("], which is Ok due to matching IDC values for {0} biometric sample type (no comparison IDs exist for this type). ", IdcHelper.StringFromIdcType(idcType)));
                    break;
                case IdcHelper.eIDCTypes.Scar:
                case IdcHelper.eIDCTypes.Mark:
                case IdcHelper.eIDCTypes.Tattoo:
                    compareVal = idcCompareList.First().CompareVal;
                    if (idcCompareList.Any(g => g.CompareVal != compareVal))
                    {
                        testMessage.Append(string.Format("], which is a warning due to non-matching comparison IDs (RALSAVIA SMT codes) for {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                        if (finalResult != Enumerations_eResult.Error)
                        {
                            finalResult = Enumerations_eResult.Warning;
                        }
                    }
                    else
                        testMessage.Append(string.Format("], which is Ok due to matching comparison IDs (RALSAVIA SMT codes) for {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                    break;
                // Other, and any type not listed above: record types are compared instead of IDs.
                // Example: Other samples from a Type-7 and a Type-8 record warn, and each IDC
                // element also gets its own warning result so it shows next to that element.
                default:
                    uint recType = idcCompareList.First().IdcElement.RecordType;
                    bool allMatchRec = idcCompareList.All(g => g.IdcElement.RecordType == recType);
                    if (!allMatchRec)
                    {
                        foreach (IdcInfo item in idcCompareList)
                        {
                            item.IdcElement.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Warning, "Partially Supported Record types present with matching IDC values but non-matching record types."));
                        }
                        testMessage.Append(string.Format("], which is a warning due to non-matching record types for partially supported {0} biometric sample type (unknown whether this is an error due to partially supported type). ", IdcHelper.StringFromIdcType(idcType)));
                        if (finalResult != Enumerations_eResult.Error)
                        {
                            finalResult = Enumerations_eResult.Warning;
                        }
                    }
                    else
                        testMessage.Append(string.Format("], which is Ok due to matching record types for partially supported {0} biometric sample type. ", IdcHelper.StringFromIdcType(idcType)));
                    break;
            }

            return finalResult;
        }

        private Classes_Result TestSameIdcImgDimEqual()
        {
            StringBuilder testDescription;
            // Only image-type records take part: the IDC pairs are filtered to record types in
            // RecordInfo.ImageTypes and regrouped, and if no image records share an IDC the test
            // is Ok before any dimension is read. The test name is a fixed string rather than one
            // from TestNameFormat.
            Enumerations_eResult finalResult = Enumerations_eResult.Ok;

            testDescription = new StringBuilder("Do the images associated with each set of matching IDC values contain the same image dimensions? ");
            List<uint> idcRecs = GetIdcValues();
            // Early exit on the record-level IDC list when no value repeats.
            if (idcRecs.Count() == idcRecs.Distinct().Count())
            {
                return new Classes_Result(
                    Enumerations_eLevel.L2, "Transaction-MatchingIDCSameImageDimension", Enumerations_eResult.Ok,
                    testDescription.Append(
                        "No matching IDC values are present, so there is no requirement for matching image dimensions.")
                        .ToString());
            }

            List<KeyValuePair<Record, ValueElement>> idcFldRecs = GetIdcElementsWithParents();

            List<KeyValuePair<Record, ValueElement>> idcImgFldRecs = idcFldRecs.Where(set => RecordInfo.ImageTypes.Contains((int)set.Key.RecordType)).Select(set => set).ToList();

            uint temp = 0;
            // One entry per image-record IDC that parses as an integer, reusing temp across Where
            // and Select as in GetIdcValues.
            List<uint> recNumbersWithIdCs =
                idcImgFldRecs.Where(fldRec => fldRec.Value.GetValueUint(out temp, false))
                             .Select(fldRec => temp)
                             .ToList();

            IEnumerable<IGrouping<uint, uint>> idcOccurrences = recNumbersWithIdCs.GroupBy(x => x);
            IList<IGrouping<uint, uint>> eachIdcRecords = idcOccurrences as IList<IGrouping<uint, uint>> ??
                                                          idcOccurrences.ToList();

            // All() is also true for an empty grouping, so a transaction whose image records carry
            // no numeric IDC is Ok here.
            if (eachIdcRecords.All(num => num.Count() == 1))
            {
                return new Classes_Result(
                    Enumerations_eLevel.L2, "Transaction-MatchingIDCSameImageDimension", Enumerations_eResult.Ok,
                    testDescription.Append("No image-type records have matching IDC values, so there is no requirement for matching image dimensions.").ToString());
            }
            else
                return CheckEqIdcImgDims("Transaction-MatchingIDCSameImageDimension", testDescription, finalResult, idcImgFldRecs, eachIdcRecords);
        }

        private static Classes_Result CheckEqIdcImgDims(string testName, StringBuilder testDescription, Enumerations_eResult finalResult, List<KeyValuePair<Record, ValueElement>> idcFldRecs, IEnumerable<IGrouping<uint, uint>> idcOccur)
        {
            // For each IDC shared by image records, the first record's width and height are the
            // reference and every record of the set, the first included, must match them. A
            // missing or non-numeric dimension ends the test with Warning; the first mismatch ends
            // it with Error, so later sets are not checked. Example: IDC 1 on records sized
            // 800x750 and 800x700 fails on height, reporting 700 present against 750.
            foreach (IGrouping<uint, uint> set in idcOccur)
            {
                uint temp = 0;

                if (set.Count() <= 1)
                {
                    continue;
                }

                // Same lookup as in CompareAllIdcFields: the pairs whose IDC parses to this set's
                // key.
                List<KeyValuePair<Record, ValueElement>> fldRecs = idcFldRecs.Where(fldRec => fldRec.Value.GetValueUint(out temp, false) && temp == set.Key).Select(fldRec => fldRec).ToList();

                ValueElement fldImgHorz = fldRecs.First().Key.GetElementsByNameAndType<ValueElement>(ImageHorizontalLineLengthPixelQuantityBase.Info, true).FirstOrDefault();
                ValueElement fldImgVert = fldRecs.First().Key.GetElementsByNameAndType<ValueElement>(ImageVerticalLineLengthPixelQuantityBase.Info, true).FirstOrDefault();

                if (fldImgHorz == null || !fldImgHorz.GetValueUint(out temp, false))
                {
                    // Ok turns into Warning; an earlier Warning or Error stays.
                    finalResult = (finalResult == Enumerations_eResult.Ok ? Enumerations_eResult.Warning : finalResult);
                    testDescription.Append(WarningStringElementNotPresent(ImageHorizontalLineLengthPixelQuantityBase.Info, fldRecs.First().Value.RecordType, set.Key, "width"));
                    return new Classes_Result(Enumerations_eLevel.L2, testName, finalResult,
                                              testDescription.ToString());
                }

                uint checkWidth = temp;

                if (fldImgVert == null || !fldImgVert.GetValueUint(out temp, false))
                {
                    finalResult = (finalResult == Enumerations_eResult.Ok ? Enumerations_eResult.Warning : finalResult);
                    testDescription.Append(WarningStringElementNotPresent(ImageVerticalLineLengthPixelQuantityBase.Info, fldRecs.First().Value.RecordType, set.Key, "height"));
                    return new Classes_Result(Enumerations_eLevel.L2, testName, finalResult,
                                              testDescription.ToString());
                }

                uint checkHeight = temp;

                foreach (KeyValuePair<Record, ValueElement> fldRec in fldRecs)
                {
                    uint numRecType = fldRec.Key.RecordType;
                    uint numIdc = set.Key;

                    ValueElement imgHorz = fldRec.Key.GetElementsByNameAndType<ValueElement>(ImageHorizontalLineLengthPixelQuantityBase.Info, true).FirstOrDefault();
                    ValueElement imgVert = fldRec.Key.GetElementsByNameAndType<ValueElement>(ImageVerticalLineLengthPixelQuantityBase.Info, true).FirstOrDefault();

                    if (imgHorz == null || !imgHorz.GetValueUint(out temp, false))
                    {
                        finalResult = (finalResult == Enumerations_eResult.Ok ? Enumerations_eResult.Warning : finalResult);
                        testDescription.Append(WarningStringElementNotPresent(ImageHorizontalLineLengthPixelQuantityBase.Info, numRecType, numIdc, "width"));
                        return new Classes_Result(Enumerations_eLevel.L2, testName, finalResult,
                                                  testDescription.ToString());
                    }

                    // Width is checked before height for each record, so a record wrong in both
                    // reports width.
                    if (temp != checkWidth)
                    {
                        return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Error, testDescription.Append(ErrorStringDimensionDifferent("width", temp, numRecType, checkWidth, numIdc)).ToString());
                    }

                    if (imgVert == null || !imgVert.GetValueUint(out temp, false))
                    {
                        finalResult = (finalResult == Enumerations_eResult.Ok ? Enumerations_eResult.Warning : finalResult);
                        testDescription.Append(WarningStringElementNotPresent(ImageVerticalLineLengthPixelQuantityBase.Info, numRecType, numIdc, "height"));
                        return new Classes_Result(Enumerations_eLevel.L2, testName, finalResult,
                                                  testDescription.ToString());
                    }

                    if (temp != checkHeight)
                    {
                        return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Error, testDescription.Append(ErrorStringDimensionDifferent("height", temp, numRecType, checkHeight, numIdc)).ToString());
                    }
                }
            }
            // Reached only when no set returned early, so every shared-IDC set matched in both
            // dimensions.
            return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok,
                testDescription.Append(string.Format("Each set of records with matching IDC values also contains matching image dimension values determined by the <{0}> and <{1}> elements.", ImageHorizontalLineLengthPixelQuantityBase.Info.Name, ImageVerticalLineLengthPixelQuantityBase.Info.Name)).ToString());
        }

        private static string WarningStringElementNotPresent(Xml_Information missing, uint recType, uint idc, string dimension)
        {
            // Message for a missing or unreadable dimension element, e.g. "... for Record Type-14
            // with matching IDC value (3), so no comparison of image width could be made."
            return string.Format("The <{0}> element is not present for Record Type-{1} with matching IDC value ({2}), so no comparison of image {3} could be made.", missing.Name, recType, idc, dimension);
        }

        private static string ErrorStringDimensionDifferent(string dimension, uint valuePresent, uint recType, uint valueExpected, uint idc)
        {
            // Message for a dimension mismatch; {0} is used twice so the dimension word appears in
            // both halves of the sentence.
            return string.Format("Image {0} value present ({1}) for Record Type-{2} does not match {0} value ({3}) shared by other records with the matching IDC value ({4})", dimension, valuePresent, recType, valueExpected, idc);
        }

        private Classes_Result TestSameT10DiffIdc()
        {
            // Among Type-10 records, those with the same T10 value must have different IDC values.
            // Records lacking the element are left out and empty T10 values ignored; values and
            // IDCs are compared as exact strings, so "1" and "01" differ. Example: two records
            // with T10 "A" and IDC "3" each fail as one set.
            string testName = TestNameFormat("SameT10-DiffIDC", An2K11_Xml.Niem);

            StringBuilder message = new StringBuilder("Does each Type-10 Record with matching T10 values have a different IDC? ");

            // Pairs each Type-10 record with its first T10 element, selecting records by root name
            // rather than by class.
            IEnumerable<KeyValuePair<Record, ValueElement>> fldRecs = GetRecords()
                .Where(rec => rec.GetRootName() == Type10PackageFacialAndSMTImageRecord.Info.FullyQualifiedElementName)
                .Select(rec => new { rec, elem = rec.GetElementsByNameAndType<ValueElement>(Type10_PhysicalFeatureReferenceIdentification.Info, true).FirstOrDefault() })
                .Where(e => e.elem != null)
                .Select(e => new KeyValuePair<Record, ValueElement>(e.rec, e.elem)).ToList();

            List<string> t10Vals = fldRecs
                .Select(pair => new { pair, value = pair.Value.GetValueString(pair.Value.AllowWhiteSpace) })
                .Where(e => !string.IsNullOrEmpty(e.value)).Select(e => e.value).ToList();

            // No T10 value repeats, so there is nothing to check.
            if (t10Vals.Count() == t10Vals.Distinct().Count())
            {
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok, message.Append(" There are no matching T10 values, and therefore no requirement for different IDC values.").ToString());
            }

            IEnumerable<IGrouping<string, string>> t10Counts = t10Vals.GroupBy(x => x);
            List<List<KeyValuePair<Record, ValueElement>>> res = new List<List<KeyValuePair<Record, ValueElement>>>();

            foreach (IGrouping<string, string> set1 in t10Counts) // Get a Key (value) and Matching Count
            {
                if (set1.Count() <= 1) // Check the set for number of matching values
                {
                    continue;
                }
                List<KeyValuePair<Record, ValueElement>> rawList =
                    fldRecs.Where(fldRec => fldRec.Value.GetValueString(fldRec.Value.AllowWhiteSpace) == set1.Key)
                           .Select(pair => pair).ToList();

                if (!rawList.Any())
                {
                    continue;
                }

                List<string> strIdcs = new List<string>();

                // Records without an IDC element are skipped; when an IDC repeats one already seen
                // in this T10 set, the set's records are recorded as failing.
                foreach (string idc in rawList.Select(kv => kv.Key.GetIDCElement()).Select(idcElem => idcElem == null ? null : idcElem.GetValueString(idcElem.AllowWhiteSpace)).Where(idcValue => idcValue != null))
                {
                    if (strIdcs.Contains(idc))
                    {
                        res.Add(rawList);
                    }
                    else
                        strIdcs.Add(idc);
                }
            }

            if (!res.Any())
            {
                return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Ok, message.Append(" All sets of Type-10 Records with matching T10 values contain different IDC values.").ToString());
            }

            // Wording switches between singular and plural with the number of failing sets.
            StringBuilder failedMsg = message.Append(string.Format("The following {0} repeating IDC values, which is an error: ", (res.Count > 1 ? "sets of Type-10 Records with matching T10 values contain" : "set of Type-10 Records with matching T10 values contains")));
            int count = 1;
            foreach (List<KeyValuePair<Record, ValueElement>> list in res)
            {
                string trySet = list.First().Value.GetValueString(list.First().Value.AllowWhiteSpace);
                StringBuilder currentSet = new StringBuilder(string.Format("**Set {0}/{1}** T10 Value: ({2}), IDC Values: [", count++, res.Count, string.IsNullOrEmpty(trySet) ? "No T10 Value" : trySet));

                // Lists the IDC of every record in the set, showing "No IDC Value" where a record
                // has none.
                List<string> repeatingIdcs = list.Select(kv => kv.Key.GetIDCElement()).ToList().Select(elem => elem == null ? "No IDC Value" : elem.GetValueString(elem.AllowWhiteSpace)).ToList();

                string csvIdcs = CsvFormat.GetCsvFromList(repeatingIdcs, true);
                currentSet.Append(csvIdcs + "]. ");
                failedMsg.Append(currentSet);
            }
            return new Classes_Result(Enumerations_eLevel.L2, testName, Enumerations_eResult.Error, failedMsg.ToString());
        }

        private void AddTest997SrnAndRspMatchesType20SrnAndRsp()
        {
            // Checks source representation references in every record, Type-20 included: each
            // field holding both an SRN and an RSP needs a Type-20 record whose first SRN matches
            // as a string, and then one of those Type-20 records must hold a segment
            // identification equal to the RSP. Results go onto the SRN and RSP elements; fields
            // lacking either value get no result.
            string testNameS = TestNameFormat("SRN-Match", null);
            string testNameR = TestNameFormat("RSP-Match", null);

            Xml_Information t20Rec = Type20PackageSourceRepresentationRecord.Info;

            string messageS = "There shall be a Type-20 Record (<" + t20Rec.FullyQualifiedElementName + ">) that contains a matching SRN value.";
            string messageR = "There shall be a Type-20 Record (<" + t20Rec.FullyQualifiedElementName + ">) that contains an RTV value that matches this RSP value.";

            List<Record> rec20s = GetElementsByNameAndType<Record>(t20Rec, false).ToList();
            // Only the first SRN of each Type-20 record is used for matching; Type-20 records
            // without one are dropped.
            List<KeyValuePair<Record, ValueElement>> t20Srn = rec20s.Select(rec => new { rec, srnElem = rec.GetElementsByNameAndType<ValueElement>(SourceIdentificationBase.Info, false).FirstOrDefault() }).Where(e => e.srnElem != null).Select(e => new KeyValuePair<Record, ValueElement>(e.rec, e.srnElem)).ToList();
            List<string> t20SrnVals = t20Srn.Select(kvp => kvp.Value.GetValueString(kvp.Value.AllowWhiteSpace)).ToList();
            string t20SrnValsCsv = CsvFormat.GetCsvFromList(t20SrnVals, true);

            // Summary appended to the SRN results and the first RSP error, distinguishing no
            // Type-20 records, Type-20 records without SRN, and the list of SRNs found.
            string recTestMsg = t20SrnVals.Count == 0 ? (rec20s.Count == 0 ? "No Type-20 Records are present" : "No SRN values are present in Type-20 Records.") : string.Format("The following Type-20 SRN values are present: [{0}]", t20SrnValsCsv);

            foreach (Record rec in GetRecords())
            {
                List<FieldTypeElement> imgRefInfos = rec.GetElementsByNameAndType<FieldTypeElement>(SourceRepresentationBase.Info, false).ToList();

                foreach (FieldTypeElement imgRef in imgRefInfos)
                {
                    ValueElement srnRec = imgRef.GetElementsByNameAndType<ValueElement>(SourceIdentificationBase.Info, false).FirstOrDefault();
                    ValueElement rspRec = imgRef.GetElementsByNameAndType<ValueElement>(SourceImageSegmentIdentificationBase.Info, false).FirstOrDefault();

                    if (srnRec == null || rspRec == null)
                    {
                        continue;
                    }

                    string matchSrn = srnRec.GetValueString(srnRec.AllowWhiteSpace);
                    string matchRsp = rspRec.GetValueString(rspRec.AllowWhiteSpace);

                    List<Record> matchingNoData =
                        t20Srn.Where(t20 => t20.Value.GetValueString(t20.Value.AllowWhiteSpace) == matchSrn)
                              .Select(kv => kv.Key)
                              .ToList();

                    // Without a matching Type-20 record both the SRN and the RSP are errors, and
                    // the RSP search is skipped.
                    if (matchingNoData.Count == 0)
                    {
                        srnRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameS, Enumerations_eResult.Error, messageS + " No Type-20 Record contains a matching SRN value. " + recTestMsg));
                        rspRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameR, Enumerations_eResult.Error, messageR + " No associated Type-20 Record (indicated by a matching SRN value) is present. " + recTestMsg));
                        continue;
                    }

                    srnRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameS, Enumerations_eResult.Ok, string.Format("{0} {1} Type-20 {2} a matching SRN value. {3}", messageS, matchingNoData.Count, matchingNoData.Count == 1 ? "Record contains" : "Records contain", recTestMsg)));

                    List<ValueElement> matchingElem = new List<ValueElement>();

                    foreach (Record rec20 in matchingNoData)
                    {
                        // Gathers segment identification elements from anywhere inside the
                        // matching Type-20 records to compare against the RSP.
                        matchingElem.AddRange(rec20.GetElementsByNameAndType<ValueElement>(SourceImageSegmentIdentificationBase.Info, true));
                    }

                    List<ValueElement> rspRtvRec = matchingElem.Where(ele => ele.GetValueString(ele.AllowWhiteSpace) == matchRsp).ToList();

                    if (rspRtvRec.Count == 0)
                    {
                        rspRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameR, Enumerations_eResult.Error, string.Format("{0} No associated Type-20 Record (indicated by a matching SRN value) contains an RTV value that matches this RSP value.", messageR)));
                    }
                    else
                        rspRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameR, Enumerations_eResult.Ok, string.Format("{0} No RTV value was found  in an associated Type-20 Record that matches this RSP value.", messageR)));
                }
            }
        }

        private void AddTest995AcnAndAspMatchesType21AcnAndAsp()
        {
            // Mirror of the SRN/RSP check for associated context: each field with both an ACN and
            // an ASP needs a Type-21 record with the same first ACN string, and one of those
            // records must contain a segment identification equal to the ASP. Results are attached
            // to the ACN and ASP elements.
            string testNameA = TestNameFormat("ACN-Match", null);
            string testNameP = TestNameFormat("ASP-Match", null);

            Xml_Information t21Rec = Type21PackageAssociatedContextRecord.Info;

            string messageA = "There shall be a Type-21 Record (<" + t21Rec.FullyQualifiedElementName + ">) that contains a matching {0} value.";
            string messageP = "There shall be a Type-21 Record (<" + t21Rec.FullyQualifiedElementName + ">) that contains a matching {0} value.";

            // The StringBuilders are turned into text implicitly when concatenated or formatted
            // below.
            StringBuilder messageStrA = new StringBuilder(string.Format(messageA, "ACN,"));
            StringBuilder messageStrP = new StringBuilder(string.Format(messageP, "ASP,"));

            List<Record> rec21s = GetElementsByNameAndType<Record>(t21Rec, false).ToList();
            List<KeyValuePair<Record, ValueElement>> t21Acn = rec21s.Select(rec => new { rec, acnElem = rec.GetElementsByNameAndType<ValueElement>(ContextIdentificationBase.Info, false).FirstOrDefault() }).Where(e => e.acnElem != null).Select(e => new KeyValuePair<Record, ValueElement>(e.rec, e.acnElem)).ToList();
            List<string> t21AcnVals = t21Acn.Select(kvp => kvp.Value.GetValueString(kvp.Value.AllowWhiteSpace)).ToList();
            string t21AcnValsCsv = CsvFormat.GetCsvFromList(t21AcnVals, true);

            string recTestMsg = t21AcnVals.Count == 0 ? (rec21s.Count == 0 ? "No Type-21 Records are present" : "No ACN values are present in Type-21 Records.") : string.Format("The following Type-21 ACN values are present: [{0}]", t21AcnValsCsv);

            foreach (Record rec in GetRecords())
            {
                List<FieldTypeElement> imgRefInfos = rec.GetElementsByNameAndType<FieldTypeElement>(AssociatedContextBase.Info, false).ToList();

                foreach (FieldTypeElement imgRef in imgRefInfos)
                {
                    ValueElement acnRec = imgRef.GetElementsByNameAndType<ValueElement>(ContextIdentificationBase.Info, false).FirstOrDefault();
                    ValueElement aspRec = imgRef.GetElementsByNameAndType<ValueElement>(SourceImageSegmentIdentificationBase.Info, false).FirstOrDefault();

                    if (acnRec == null || aspRec == null)
                    {
                        continue;
                    }

                    string matchAcn = acnRec.GetValueString(acnRec.AllowWhiteSpace);
                    string matchAsp = aspRec.GetValueString(aspRec.AllowWhiteSpace);

                    List<Record> matchingNoData =
                        t21Acn.Where(t21 => t21.Value.GetValueString(t21.Value.AllowWhiteSpace) == matchAcn)
                              .Select(kv => kv.Key)
                              .ToList();

                    // No matching Type-21 record: both elements get errors and the ASP is not
                    // searched.
                    if (matchingNoData.Count == 0)
                    {
                        acnRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameA, Enumerations_eResult.Error, messageStrA + " No Type-21 Record contains a matching ACN value. " + recTestMsg));
                        aspRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameP, Enumerations_eResult.Error, messageStrP + " No associated Type-21 Record (indicated by a matching ACN value) is present. " + recTestMsg));
                        continue;
                    }

                    acnRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameA, Enumerations_eResult.Ok, string.Format("{0} {1} Type-21 {2} a matching ACN value. {3}", messageStrA, matchingNoData.Count, matchingNoData.Count == 1 ? "Record contains" : "Records contain", recTestMsg)));

                    List<ValueElement> matchingElem = new List<ValueElement>();

                    foreach (Record rec21 in matchingNoData)
                    {
                        matchingElem.AddRange(rec21.GetElementsByNameAndType<ValueElement>(SourceImageSegmentIdentificationBase.Info, true));
                    }

                    List<ValueElement> aspRtvRec = matchingElem.Where(ele => ele.GetValueString(ele.AllowWhiteSpace) == matchAsp).ToList();

                    if (aspRtvRec.Count == 0)
                    {
                        aspRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameP, Enumerations_eResult.Error, string.Format("{0} No associated Type-21 Record (indicated by a matching ACN value) contains a matching ASP value.", messageStrP)));
                    }
                    else
                        aspRec.Results.Add(new Classes_Result(Enumerations_eLevel.L2, testNameP, Enumerations_eResult.Ok, string.Format("{0} A matching ASP value was found in an associated Type-21 Record.", messageStrP)));
                }
            }
        }

        private void AddSequentialSrnValues()
        {
            // Runs the shared sequence test on the numeric SRN values referenced from records,
            // with 1 as the last argument where the IDC test passes 0.
            string testName = TestNameFormat("SRN-SequentialValues", null);
            List<uint> srnValList = GetSrnValues();
            Results.AddRange(AN_500_295_Tests.IntListIsInSequenceWithNoGapsIgnoreOrder(testName, "SRN", srnValList, 1));
        }

        private void AddSequentialAcnValues()
        {
            // Same as the SRN sequence check, for ACN values.
            string testName = TestNameFormat("ACN-SequentialValues", null);
            List<uint> acnValList = GetAcnValues();
            Results.AddRange(AN_500_295_Tests.IntListIsInSequenceWithNoGapsIgnoreOrder(testName, "ACN", acnValList, 1));
        }

        private List<uint> GetSrnValues()
        {
            // Takes the first SRN from each source representation field in every record; fields
            // without an SRN yield null and are dropped, as are values that do not parse as
            // unsigned integers, so the list holds one number per usable reference.
            List<ValueElement> srnFlds = GetRecords()
                .Select(rec => new { rec, flds997 = rec.GetElementsByNameAndType<FieldTypeElement>(SourceRepresentationBase.Info, false).ToList() })
                .SelectMany(e => e.flds997, (e, fld997) => fld997.GetElementsByNameAndType<ValueElement>(SourceIdentificationBase.Info, false).FirstOrDefault())
                .ToList();

            uint tempVal = 0;
            // tempVal is written by the out parameter in Where and read by the Select that
            // follows, one element at a time.
            return srnFlds.Where(fld => fld != null && fld.GetValueUint(out tempVal, false)).Select(fld => tempVal).ToList();
        }

        private List<uint> GetAcnValues()
        {
            // Same walk as GetSrnValues, over associated context fields and their ACN.
            List<ValueElement> acnFlds = GetRecords()
                .Select(rec => new { rec, flds995 = rec.GetElementsByNameAndType<FieldTypeElement>(AssociatedContextBase.Info, false).ToList() })
                .SelectMany(e => e.flds995, (e, fld995) => fld995.GetElementsByNameAndType<ValueElement>(ContextIdentificationBase.Info, false).FirstOrDefault())
                .ToList();

            uint tempVal = 0;
            return acnFlds.Where(fld => fld != null && fld.GetValueUint(out tempVal, false)).Select(fld => tempVal).ToList();
        }

        private IEnumerable<Classes_Result> TestConditionalType1Resolution()
        {
            // If any Type-4 record is present, both Type-1 resolution values must lie within 19.3
            // to 20.08 inclusive; otherwise each must be one of the listed values "00.00" or
            // "0.00". The first Type-1 record is used, and a missing record or element reaches the
            // conditions as null, leaving its handling to them.
            string testNameNsr = TestNameFormat("1.011-Conditional", An2K11_Xml.Niem);
            string testNameNtr = TestNameFormat("1.012-Conditional", An2K11_Xml.Niem);

            Xml_Information elem01Info_1011 = Type01_NativeScanningResolutionValue.Info;
            Xml_Information elem01Info_1012 = Type01_NominalTransmittingResolutionValue.Info;
            Xml_Information rec04Info = Type04PackageHighResolutionGrayscaleImageRecord.Info;
            List<string> nonReqValues = new List<string> { "00.00", "0.00" };

            Record rec01 = GetRecordsByName(Type01PackageInformationRecord.Info).FirstOrDefault();
            ValueElement info01_11 = rec01 == null ? null : rec01.GetElementsByNameAndType<ValueElement>(elem01Info_1011, true).FirstOrDefault();
            ValueElement info01_12 = rec01 == null ? null : rec01.GetElementsByNameAndType<ValueElement>(elem01Info_1012, true).FirstOrDefault();
            List<Record> rec04s = GetRecordsByName(rec04Info).ToList();

            CondElementPresent cond04 = new CondElementPresent(rec04Info, rec04s);

            CondElementValueInclusiveRange cond011 = new CondElementValueInclusiveRange(elem01Info_1011, info01_11, 19.3, 20.08);
            CondElementValueInclusiveRange cond012 = new CondElementValueInclusiveRange(elem01Info_1012, info01_12, 19.3, 20.08);

            CondElementValueMemberOf cond011InNonRcmnd = new CondElementValueMemberOf(elem01Info_1011, info01_11, nonReqValues);
            CondElementValueMemberOf cond012InNonRcmnd = new CondElementValueMemberOf(elem01Info_1012, info01_12, nonReqValues);

            Classes_Result res1011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThenElse(testNameNsr, cond04, cond011, cond011InNonRcmnd);
            Classes_Result res1012 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThenElse(testNameNtr, cond04, cond012, cond012InNonRcmnd);

            return new List<Classes_Result> { res1011, res1012 };
        }

        private void AddTestConditionalIsr4_005()
        {
            // Per Type-4 record: if the Type-1 native scanning resolution lies within 19.49 to
            // 19.89 inclusive, the record's capture resolution code is tested by one value
            // comparison, otherwise by another; the two differ only in their final argument, 0U or
            // 1U. The result is attached to each Type-4 record.
            string testName = TestNameFormat("4.005-Conditional Value", null);

            Xml_Information elem01Info = Type01_NativeScanningResolutionValue.Info;
            Xml_Information elem04Info = Type04_CaptureResolutionCode.Info;
            Xml_Information rec01Info = Type01PackageInformationRecord.Info;
            Xml_Information rec04Info = Type04PackageHighResolutionGrayscaleImageRecord.Info;

            Record rec01 = GetRecordsByName(rec01Info).FirstOrDefault();
            List<Record> rec04s = GetRecordsByName(rec04Info);
            ValueElement info01 = rec01 == null ? null : GetElementsByNameAndType<ValueElement>(elem01Info, true).FirstOrDefault();
            CondElementValueInclusiveRange cond01 = new CondElementValueInclusiveRange(elem01Info, info01, 19.49, 19.89);

            foreach (Record rec04 in rec04s)
            {
                // Only the first capture resolution code of the record is tested; null is passed
                // when it is missing.
                ValueElement imgElem = rec04.GetElementsByNameAndType<ValueElement>(elem04Info, true).FirstOrDefault();
                CondElementValueCompare cond04Min = new CondElementValueCompare(elem04Info, imgElem, 0, 0U);
                CondElementValueCompare cond04Max = new CondElementValueCompare(elem04Info, imgElem, 0, 1U);

                Classes_Result res = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThenElse(testName, cond01, cond04Min, cond04Max);
                rec04.Results.Add(res);
            }
        }

        private Classes_Result Test10_039CondCodeDependent()
        {
            // If any Type-10 record holds a T10 element, the list of Type-10 records is checked by
            // a count comparison whose arguments 1 and 2U are interpreted by
            // CondElementCountCompare; the single result goes to the transaction.
            string testName = TestNameFormat("10.039-CondCode Dependent", An2K11_Xml.Niem);

            Xml_Information rec10Info = Type10PackageFacialAndSMTImageRecord.Info;
            Xml_Information elemSmtPrtId = Type10_PhysicalFeatureReferenceIdentification.Info;
            List<Record> rec10s = GetRecordsByName(rec10Info);
            List<Element> smtPrtIds = new List<Element>();
            // Gathers T10 elements across all Type-10 records so the presence condition holds when
            // at least one exists anywhere.
            foreach (Record rec10 in rec10s)
            {
                smtPrtIds.AddRange(rec10.GetElementsByName(elemSmtPrtId, true));
            }

            CondElementPresent condPresent = new CondElementPresent(elemSmtPrtId, smtPrtIds);
            CondElementCountCompare condGreatCountFlds10 = new CondElementCountCompare(rec10Info, rec10s, 1, 2U);

            return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testName, condPresent, condGreatCountFlds10);
        }
        #endregion Private 
        #endregion Methods
    }
}
