/*
 * Models field 12 of a type 12 record, a repeatable group of details about dental study casts or
 * imprints. The XML constructor sets the field's number, mnemonic and cardinality and lists the
 * reference code and additional text as mandatory. It then runs Refine, which wraps the recording
 * date, date estimate range, reference code and additional text children and marks other names as
 * undefined. Test adds a conditional check over the two date children, which relies on Refine
 * having already filled Elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalStudyToothImprintDetail
{
    [XmlInclude(typeof(Type12_DentalStudyRecordingDateEstimateRange_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type12_DentalStudyRecordingDate_2013))]
    [XmlInclude(typeof(Type12_DentalStudyReferenceCode_2013))]
    [XmlInclude(typeof(Type12_DentalStudyAdditionalDescriptiveText_2013))]
    public class Type12_DentalStudyToothImprintDetail_2013 : FieldTypeElement
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalStudyToothImprintDetail",
            Xml_Namespace.Biom);

        public Type12_DentalStudyToothImprintDetail_2013()
        {
        }

        public Type12_DentalStudyToothImprintDetail_2013(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 12;
            Mnemonic = "DSTI";
            // A minimum of 0 lets the field be absent; the maximum is null rather than a count.
            CardinalityMin = 0;
            CardinalityMax = null;
            MandatoryElements = new List<Xml_Information>
            {
                Type12_DentalStudyReferenceCode_2013.Info,
                Type12_DentalStudyAdditionalDescriptiveText_2013.Info
            };
            // Called last, after the settings above, so Elements is filled when construction ends;
            // the parameterless constructor does not call it.
            Refine();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Sealed, so the constructor's call always runs this version; XML comments are skipped.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var item in RootNode.Elements())
            {
                //1.12.2
                if (item.FullyQualifiedName() == Type12_DentalStudyRecordingDate_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalStudyRecordingDate_2013(item, RecordType));
                }
                //1.12.4
                else if (item.FullyQualifiedName() == Type12_DentalStudyRecordingDateEstimateRange_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalStudyRecordingDateEstimateRange_2013(item, RecordType));
                }
                //1.12.8
                else if (item.FullyQualifiedName() == Type12_DentalStudyReferenceCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalStudyReferenceCode_2013(item, RecordType));
                }
                //1.12.9
                else if (item.FullyQualifiedName() == Type12_DentalStudyAdditionalDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalStudyAdditionalDescriptiveText_2013(item, RecordType));
                }
                //anything else
                else if (item.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown names become an UndefinedElement tagged with this field's Info.
                    Elements.Add(new UndefinedElement(item, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            base.Test();
            AddTestConditionalSdrr();
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Collects the recording-date and estimate-range children from Elements, wraps each list
        /// in a presence condition, and adds to Results the outcome of an if-then test between
        /// them.
        /// </summary>
        protected void AddTestConditionalSdrr()
        {
            var testName = TestNameFormat("Conditional-SDR-SDRR");
            var cond_sdr = Type12_DentalStudyRecordingDate_2013.Info;
            var cond_sdrr = Type12_DentalStudyRecordingDateEstimateRange_2013.Info;
            var sdrList = GetElementsByNameAndType<ValueElement>(cond_sdr);
            var sdrrList = GetElementsByNameAndType<ValueElement>(cond_sdrr);
            var condSdr = new CondElementPresent(cond_sdr, sdrList);
            var condSdrr = new CondElementPresent(cond_sdrr, sdrrList);
            // The estimate-range condition is passed first and the recording-date one second;
            // swapping them changes which presence the test treats as the premise.
            var result = ConditionalTests.TestIfThen(testName, condSdrr, condSdr);
            Results.Add(result);
        }

        #endregion Protected Methods
    }
}
