/*
 * Parses the TransmittalDentalEncodingSystemInformation node (field 8, mnemonic TDES, maximum 1)
 * into typed child elements and checks it. The node constructor records field metadata and three
 * mandatory children, then Refine maps each XML child, in document order, to one of five known
 * types or to UndefinedElement. Test runs the inherited checks, then adds a conditional check
 * tying the system name code's value to the presence of a version text. The parameterless
 * constructor sets no metadata and does no parsing.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation
{
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using Conds = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using System.Linq.Expressions;

    [XmlInclude(typeof(Type12_SystemNameCode_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type12_SystemVersionText_2013))]
    [XmlInclude(typeof(Type12_ToothPermanenceCategoryCode_2013))]
    [XmlInclude(typeof(Type12_RestorationDataGranularityCode_2013))]
    [XmlInclude(typeof(Type12_MorphologyPositionalNumberingCode_2013))]
    public class Type12_TransmittalDentalEncodingSystemInformation_2013 : FieldTypeElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_TransmittalDentalEncodingSystemInformation_2013()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        public Type12_TransmittalDentalEncodingSystemInformation_2013(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 8;
            Mnemonic = "TDES";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Refine also recognises SystemVersionText and MorphologyPositionalNumberingCode, but
            // neither appears in this mandatory list.
            MandatoryElements = new List<Xml_Information>() {Type12_SystemNameCode_2013.Info, Type12_ToothPermanenceCategoryCode_2013.Info, Type12_RestorationDataGranularityCode_2013.Info };
            // Refine runs last because it reads the RootNode and RecordType supplied by base(root,
            // recType).
            Refine();
        }

        public sealed override void Refine()
        {
            // Matching is an exact string comparison of child.Name, and the first match wins.
            // Repeated children are each added, because no counting is done here.
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == Type12_SystemNameCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_SystemNameCode_2013(child, RecordType));
                }
                else if (child.Name == Type12_SystemVersionText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_SystemVersionText_2013(child, RecordType));
                }
                else if (child.Name == Type12_ToothPermanenceCategoryCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothPermanenceCategoryCode_2013(child, RecordType));
                }
                else if (child.Name == Type12_RestorationDataGranularityCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_RestorationDataGranularityCode_2013(child, RecordType));
                }
                else if (child.Name == Type12_MorphologyPositionalNumberingCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_MorphologyPositionalNumberingCode_2013(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    // Every other child except nodes named SharedConstants.CommentId is stored as
                    // an UndefinedElement tagged with this field's Info.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            // Run regular tests.
            base.Test();

            // Test conditional for tsvt.
            AddTestConditionalTsvt();
        }

        protected void AddTestConditionalTsvt()
        {
            string id = TestNameFormat("Conditional-TSNC-TSVT");
            // The keys for both conditions come from the OriginalDentalEncodingSystemInformation
            // types, and the lookups below search Elements by those keys.
            var TSNC_Original = OriginalDentalEncodingSystemInformation.Type12_SystemNameCode_Original_2013.Info;
            var TSVT_Original = OriginalDentalEncodingSystemInformation.Type12_SystemVersionText_Original_2013.Info;
            // FirstOrDefault keeps only the first matching element, or null when none exists, so a
            // second system name code plays no part in this check.
            var tsncPresentValue = GetElementsByNameAndType<ValueElement>(TSNC_Original, false).FirstOrDefault();
            var tsvtPresentFlag = GetElementsByNameAndType<ValueElement>(TSVT_Original, false);
            // The value condition gets the list "Other" and "EDR". Editing this list changes which
            // system name codes make the version-text requirement apply.
            var tsncConditionalTrue = new Conds.CondElementValueMemberOf(TSNC_Original, tsncPresentValue, new List<string>() { "Other", "EDR" }, false);
            var tsvtPresentCond = new Conds.CondElementPresent(TSVT_Original, tsvtPresentFlag, false);

            // The value condition is the "if" side and the presence condition the "then" side; the
            // single Result is appended after the inherited test results.
            Result cr = ConditionalTests.TestIfThen(id, tsncConditionalTrue, tsvtPresentCond);
            Results.Add(cr);
        }

        new public static readonly Xml_Information Info = new Xml_Information("TransmittalDentalEncodingSystemInformation", Xml_Namespace.Biom);
    }
}
