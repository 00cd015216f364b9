/*
 * Turns each record element under a transaction root into a typed record object. It compares the
 * element's fully qualified name with each record class's Info.FullyQualifiedElementName, and uses
 * UndefinedRecord when nothing matches. Pre-parse testing goes to a NiemTransactionTester2013,
 * which each constructor builds around this transaction and a RecordInfo2013. The type of
 * transaction is read from the TransactionCategoryCode value elements gathered across the records.
 * The XmlInclude list names each record class, plus Xml_Information, so the XML serializer knows
 * them.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Xml.Linq;
using ValueElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.ValueElement;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13_XML
{
    /// <summary>
    /// XmlSerializer only handles derived runtime types that it has been told about. An instance of
    /// an unlisted record subclass found under a base-typed member makes serialization fail, so
    /// every record class that Refine can return is listed here.
    /// </summary>
    [XmlInclude(typeof(Type18PackageDNARecord))]
    [XmlInclude(typeof(Type17PackageIrisImageRecord2013))]
    [XmlInclude(typeof(Type19PackagePlantarImageRecord))]
    [XmlInclude(typeof(Type20PackageSourceRepresentationRecord))]
    [XmlInclude(typeof(Type21PackageAssociatedContextRecord))]
    [XmlInclude(typeof(Type22PackageNonPhotographicImageryRecord2013))]
    [XmlInclude(typeof(Type98PackageInformationAssuranceRecord))]
    [XmlInclude(typeof(Type99PackageCBEFFBiometricDataRecord))]
    [XmlInclude(typeof(UndefinedRecord))]
    [XmlInclude(typeof(Type01PackageInformationRecord_2013))]
    [XmlInclude(typeof(Type02PackageDescriptiveTextRecord))]
    [XmlInclude(typeof(Type04PackageHighResolutionGrayscaleImageRecord))]
    [XmlInclude(typeof(Xml_Information))]
    [XmlInclude(typeof(Type07PackageUserDefinedImageRecord))]
    [XmlInclude(typeof(Type08PackageSignatureImageRecord))]
    [XmlInclude(typeof(Type09PackageMinutiaeRecord))]
    [XmlInclude(typeof(Type10PackageFacialAndSMTImageRecord2013))]
    [XmlInclude(typeof(Type11PackageVoiceDataRecord))]
    [XmlInclude(typeof(Type12PackageForensicDentalRecord2013))]
    [XmlInclude(typeof(Type13PackageLatentImageRecord2013))]
    [XmlInclude(typeof(Type14PackageFingerprintImageRecord2013))]
    [XmlInclude(typeof(Type15PackagePalmprintImageRecord2013))]
    [XmlInclude(typeof(Type16PackageUserDefinedTestingImageRecord))]
    public class NiemTransaction2013 : NiemTransaction
    {
        /// <summary>
        /// Holds a reference back to this transaction. Each constructor creates it, and Pretest
        /// dereferences it without a null check.
        /// </summary>
        private readonly NiemTransactionTester2013 _txTester;
        /// <summary>
        /// A field initializer runs before any constructor body, and in C# even before the base
        /// constructor call. So _recInfo is already set when either constructor passes it to the
        /// tester.
        /// </summary>
        private readonly IRecordInfo _recInfo = new RecordInfo2013();

        /// <summary>
        /// Both constructors build the tester in the same way. A new constructor must do this too,
        /// or Pretest will throw on a null _txTester.
        /// </summary>
        public NiemTransaction2013() : base()
        {
            _txTester = new NiemTransactionTester2013(this, _recInfo);
        }
        
        /// <summary>
        /// The base constructor receives the root first. The tester is attached only after it
        /// returns.
        /// </summary>
        public NiemTransaction2013(XElement root) : base(root)
        {
            _txTester = new NiemTransactionTester2013(this, _recInfo);
        }

        /// <summary>
        /// The property is getter-only and computed, so it is kept out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public override IStandardInfo StandardUnderTest
        {
            // Each read returns a new AnsiPelsalioStandardInfo2013, so callers get separate
            // instances and should not rely on reference equality.
            get { return new AnsiPelsalioStandardInfo2013(); }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first class whose Info name equals the child's
        /// name wins. Each branch calls FullyQualifiedName() again, so an element that matches
        /// nothing is compared all 21 times before it falls through. Every branch assigns s, so the
        /// result is never null.
        /// </summary>
        protected override RecordElement Refine(XElement child)
        {
            RecordElement s;
            // Example: an element named like Type14PackageFingerprintImageRecord2013.Info fails
            // the ten earlier checks, 01 through 13, and becomes that class on the eleventh
            // comparison.
            if (child.FullyQualifiedName() == Type01PackageInformationRecord_2013.Info.FullyQualifiedElementName)
            {
                s = new Type01PackageInformationRecord_2013(child);
            }
            else if (child.FullyQualifiedName() == Type02PackageDescriptiveTextRecord.Info.FullyQualifiedElementName)
            {
                s = new Type02PackageDescriptiveTextRecord(child);
            }
            else if (child.FullyQualifiedName() == Type04PackageHighResolutionGrayscaleImageRecord.Info.FullyQualifiedElementName)
            {
                s = new Type04PackageHighResolutionGrayscaleImageRecord(child);
            }
            else if (child.FullyQualifiedName() == Type07PackageUserDefinedImageRecord.Info.FullyQualifiedElementName)
            {
                s = new Type07PackageUserDefinedImageRecord(child);
            }
            else if (child.FullyQualifiedName() == Type08PackageSignatureImageRecord.Info.FullyQualifiedElementName)
            {
                s = new Type08PackageSignatureImageRecord(child);
            }
            else if (child.FullyQualifiedName() == Type09PackageMinutiaeRecord.Info.FullyQualifiedElementName)
            {
                s = new Type09PackageMinutiaeRecord(child);
            }
            else if (child.FullyQualifiedName() == Type10PackageFacialAndSMTImageRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type10PackageFacialAndSMTImageRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type11PackageVoiceDataRecord.Info.FullyQualifiedElementName)
            {
                s = new Type11PackageVoiceDataRecord(child);
            }
            else if (child.FullyQualifiedName() == Type12PackageForensicDentalRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type12PackageForensicDentalRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type13PackageLatentImageRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type13PackageLatentImageRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type14PackageFingerprintImageRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type14PackageFingerprintImageRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type15PackagePalmprintImageRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type15PackagePalmprintImageRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type16PackageUserDefinedTestingImageRecord.Info.FullyQualifiedElementName)
            {
                s = new Type16PackageUserDefinedTestingImageRecord(child);
            }
            else if (child.FullyQualifiedName() == Type17PackageIrisImageRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type17PackageIrisImageRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type18PackageDNARecord.Info.FullyQualifiedElementName)
            {
                s = new Type18PackageDNARecord(child);
            }
            else if (child.FullyQualifiedName() == Type19PackagePlantarImageRecord.Info.FullyQualifiedElementName)
            {
                s = new Type19PackagePlantarImageRecord(child);
            }
            else if (child.FullyQualifiedName() == Type20PackageSourceRepresentationRecord.Info.FullyQualifiedElementName)
            {
                s = new Type20PackageSourceRepresentationRecord(child);
            }
            else if (child.FullyQualifiedName() == Type21PackageAssociatedContextRecord.Info.FullyQualifiedElementName)
            {
                s = new Type21PackageAssociatedContextRecord(child);
            }
            else if (child.FullyQualifiedName() == Type22PackageNonPhotographicImageryRecord2013.Info.FullyQualifiedElementName)
            {
                s = new Type22PackageNonPhotographicImageryRecord2013(child);
            }
            else if (child.FullyQualifiedName() == Type98PackageInformationAssuranceRecord.Info.FullyQualifiedElementName)
            {
                s = new Type98PackageInformationAssuranceRecord(child);
            }
            else if (child.FullyQualifiedName() == Type99PackageCBEFFBiometricDataRecord.Info.FullyQualifiedElementName)
            {
                s = new Type99PackageCBEFFBiometricDataRecord(child);
            }
            else
            {
                // Any element name not covered by one of the listed Info objects ends here. The
                // element is kept as a generic record rather than dropped.
                s = new UndefinedRecord(child);
            }

            return s;
        }

        /// <summary>
        /// All pretest logic lives in the tester created in the constructor. This transaction adds
        /// nothing of its own.
        /// </summary>
        protected override void Pretest()
        {
            _txTester.Pretest();
        }

        /// <summary>
        /// The TOT is the value of the first TransactionCategoryCode element in the Type-1 record;
        /// false when there is none.
        /// </summary>
        public override bool GetTypeOfTransaction(out string tot)
        {
            // FirstOrDefault gives null when no matching value element is found. That case is
            // handled on the next line instead of throwing.
            var totElement = GetElementsFromRecords<ValueElement>(Type01_TransactionCategoryCode_2013.Info, 1, true).FirstOrDefault();
            tot = totElement == null ? string.Empty : totElement.GetValueString();
            // An element whose value string is empty also gives false. If GetValueString returns
            // null, tot is null rather than empty, and the result is still false.
            return !string.IsNullOrEmpty(tot);
        }
    }
}
