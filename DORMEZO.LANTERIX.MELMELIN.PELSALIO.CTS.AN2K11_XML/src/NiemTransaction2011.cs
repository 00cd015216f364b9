/*
 * Turns the child elements of a NIEM transaction into typed record objects for the 2011 version,
 * and supplies that version's standard information and pre-test step. Refine compares a child's
 * fully qualified element name with the Info.FullyQualifiedElementName of each known record class
 * in turn, builds the first match and falls back to UndefinedRecord. Both constructors pair the
 * transaction with a NiemTransactionTester2011 that shares the same RecordInfo2011, and Pretest
 * hands off to that tester. StandardUnderTest returns a new AnsiPelsalioStandardInfo2011 on every
 * read, and GetTypeOfTransaction reads the transaction category code from the parsed records.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using ValueElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.ValueElement;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11_XML
{
    /// <summary>
    /// Defines the <see cref="NiemTransaction2011" />.
    /// </summary>
    [XmlInclude(typeof(Type18PackageDNARecord))]
    [XmlInclude(typeof(Type19PackagePlantarImageRecord))]
    [XmlInclude(typeof(Type20PackageSourceRepresentationRecord))]
    [XmlInclude(typeof(Type21PackageAssociatedContextRecord))]
    [XmlInclude(typeof(Type98PackageInformationAssuranceRecord))]
    [XmlInclude(typeof(Type99PackageCBEFFBiometricDataRecord))]
    [XmlInclude(typeof(UndefinedRecord))]
    [XmlInclude(typeof(Type01PackageInformationRecord_2011))]
    [XmlInclude(typeof(Type02PackageDescriptiveTextRecord))]
    [XmlInclude(typeof(Type13PackageLatentImageRecord))]
    [XmlInclude(typeof(Type07PackageUserDefinedImageRecord))]
    [XmlInclude(typeof(Type08PackageSignatureImageRecord))]
    [XmlInclude(typeof(Type09PackageMinutiaeRecord))]
    [XmlInclude(typeof(Type10PackageFacialAndSMTImageRecord))]
    [XmlInclude(typeof(Type04PackageHighResolutionGrayscaleImageRecord))]
    [XmlInclude(typeof(Type14PackageFingerprintImageRecord))]
    [XmlInclude(typeof(Type15PackagePalmprintImageRecord))]
    [XmlInclude(typeof(Type16PackageUserDefinedTestingImageRecord))]
    [XmlInclude(typeof(Type17PackageIrisImageRecord))]
    [XmlInclude(typeof(Xml_Information))]
    public class NiemTransaction2011 : NiemTransaction
    {

        #region Fields

        /// <summary>
        /// Defines the _recInfo.
        /// </summary>
        private readonly IRecordInfo _recInfo = new RecordInfo2011();
        /// <summary>
        /// Defines the _txTester.
        /// </summary>
        private readonly NiemTransactionTester2011 _txTester;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NiemTransaction2011"/> class.
        /// </summary>
        public NiemTransaction2011()
        {
            // The _recInfo field initializer runs before any constructor body, so the tester
            // always receives a non-null record info. A constructor that skipped this line would
            // leave _txTester null, and Pretest would then throw a NullReferenceException.
            _txTester = new NiemTransactionTester2011(this, _recInfo);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="NiemTransaction2011"/> class.
        /// </summary>
        /// <param name="root">The <paramref name="root"/>.</param>
        public NiemTransaction2011(XElement root) : base(root)
        {
            // base(root) runs before this body. The tester is wired to this transaction and the
            // same record info exactly as in the parameterless constructor.
            _txTester = new NiemTransactionTester2011(this, _recInfo);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the StandardUnderTest.
        /// </summary>
        [XmlIgnore]
        public override IStandardInfo StandardUnderTest => new AnsiPelsalioStandardInfo2011();

        #endregion

        #region Methods
        /// <summary>
        /// The Refine.
        /// </summary>
        /// <param name="child">The <paramref name="child"/>.</param>
        /// <returns>The <see cref="RecordElement"/>.</returns>
        protected override RecordElement Refine(XElement child)
        {
            // Every branch below assigns this variable, so the method never returns null.
            RecordElement returnRecord;

            // The name is recomputed for each comparison and the branches are tried in order, so
            // if two Info names were equal only the first would ever be built. Adding a record
            // type needs a branch here and an XmlInclude attribute on the class, since
            // XmlSerializer handles only the derived types it has been told about.
            if (child.FullyQualifiedName() == Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName)
            {
                // Only the Type-1 record uses a class with a 2011 suffix; the other branches build
                // record classes without a version suffix.
                returnRecord = new Type01PackageInformationRecord_2011(child);
            }

            else if (child.FullyQualifiedName() == Type02PackageDescriptiveTextRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type02PackageDescriptiveTextRecord(child);
            }

            else if (child.FullyQualifiedName() == Type04PackageHighResolutionGrayscaleImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type04PackageHighResolutionGrayscaleImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type07PackageUserDefinedImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type07PackageUserDefinedImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type08PackageSignatureImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type08PackageSignatureImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type09PackageMinutiaeRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type09PackageMinutiaeRecord(child);
            }

            else if (child.FullyQualifiedName() == Type10PackageFacialAndSMTImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type10PackageFacialAndSMTImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type13PackageLatentImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type13PackageLatentImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type14PackageFingerprintImageRecord.Info.FullyQualifiedElementName)
            {
                // Example: a child whose name equals
                // Type14PackageFingerprintImageRecord.Info.FullyQualifiedElementName fails the
                // eight comparisons above and is built here; none of the later branches is
                // checked.
                returnRecord = new Type14PackageFingerprintImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type15PackagePalmprintImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type15PackagePalmprintImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type16PackageUserDefinedTestingImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type16PackageUserDefinedTestingImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type17PackageIrisImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type17PackageIrisImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type18PackageDNARecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type18PackageDNARecord(child);
            }

            else if (child.FullyQualifiedName() == Type19PackagePlantarImageRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type19PackagePlantarImageRecord(child);
            }

            else if (child.FullyQualifiedName() == Type20PackageSourceRepresentationRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type20PackageSourceRepresentationRecord(child);
            }

            else if (child.FullyQualifiedName() == Type21PackageAssociatedContextRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type21PackageAssociatedContextRecord(child);
            }

            else if (child.FullyQualifiedName() == Type98PackageInformationAssuranceRecord.Info.FullyQualifiedElementName)
            {
                returnRecord = new Type98PackageInformationAssuranceRecord(child);
            }

            else if (child.FullyQualifiedName() == Type99PackageCBEFFBiometricDataRecord.Info.FullyQualifiedElementName)
            {
                // Type99 is the last named record class tried, so any name that reaches the else
                // below has failed all eighteen comparisons.
                returnRecord = new Type99PackageCBEFFBiometricDataRecord(child);
            }

            else
            {
                // Elements with an unrecognised name, whether from another namespace or of a
                // record type not listed above, still become a record, so Refine produces a result
                // for every child instead of throwing.
                returnRecord = new UndefinedRecord(child);
            }

            return returnRecord;
        }

        /// <summary>
        /// Pretest class
        /// </summary>
        protected override void Pretest()
        {
            // The tester was built with this transaction and the shared RecordInfo2011, so its
            // pretest works with this same instance.
            _txTester.Pretest();
        }

        /// <summary>
        /// The TOT is the value of the first TransactionCategoryCode element in the Type-1 record;
        /// false when there is none.
        /// </summary>
        public override bool GetTypeOfTransaction(out string tot)
        {
            // Only the first matching element is kept; FirstOrDefault yields null when there is
            // none.
            var totElement = GetElementsFromRecords<ValueElement>(Type01_TransactionCategoryCode_2011.Info, 1, true).FirstOrDefault();
            // A missing element gives tot an empty string.
            tot = totElement == null ? string.Empty : totElement.GetValueString();
            // The result is false both when no element exists and when its value is empty; a value
            // of "ABC" gives true, with tot set to "ABC".
            return !string.IsNullOrEmpty(tot);
        }
        #endregion
    }
}
