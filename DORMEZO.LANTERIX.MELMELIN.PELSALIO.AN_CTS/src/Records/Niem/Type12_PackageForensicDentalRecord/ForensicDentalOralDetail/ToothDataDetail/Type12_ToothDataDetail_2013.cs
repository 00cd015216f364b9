/*
 * Parses a ToothDataDetail node (field 10, mnemonic TDD) and checks it. The node constructor
 * records field metadata and two mandatory children, ToothID and the ADA reference code list.
 * Refine then maps each XML child to one of eight known element types, or to UndefinedElement.
 * Test runs the inherited checks and then adds one conditional check between the recording date
 * and its estimate range. That check searches Elements, so it depends on Refine having filled
 * them. The parameterless constructor neither sets metadata nor parses.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail
{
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

    [XmlInclude(typeof(Type12_ToothID_2013))]
    [XmlInclude(typeof(Type12_TransmittedToothEncodingText_2013))]
    [XmlInclude(typeof(Type12_ToothIDCertaintyCode_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type12_ToothDataRecordingDate_2013))]
    [XmlInclude(typeof(Type12_ToothDataRecordingDateEstimateRange_2013))]
    [XmlInclude(typeof(Type12_OriginalSystemEncodingText_2013))]
    [XmlInclude(typeof(ToothDataADAReferenceCodeList.Type12_ToothDataADAReferenceCodeList_2013))]
    [XmlInclude(typeof(Type12_ToothDataAdditionalDescriptiveText_2013))]
    public class Type12_ToothDataDetail_2013 : FieldTypeElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_ToothDataDetail_2013()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        public Type12_ToothDataDetail_2013(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 10;
            Mnemonic = "TDD";
            CardinalityMin = 0;
            CardinalityMax = null;
            // Only these two children are listed as mandatory. The six other types Refine
            // recognises do not appear in this list.
            MandatoryElements = new List<Xml_Information>() { Type12_ToothID_2013.Info, ToothDataADAReferenceCodeList.Type12_ToothDataADAReferenceCodeList_2013.Info };
            // Refine is called last so that RootNode and RecordType from the base constructor are
            // available when the children are read.
            Refine();
        }

        public sealed override void Refine()
        {
            // Branches are tried in order and the first name match wins; each new element receives
            // the child node and the same RecordType. Elements keeps document order, and repeats
            // are added once per occurrence.
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == Type12_ToothDataRecordingDate_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothDataRecordingDate_2013(child, RecordType));
                }
                else if (child.Name == Type12_ToothDataRecordingDateEstimateRange_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothDataRecordingDateEstimateRange_2013(child, RecordType));
                }
                else if (child.Name == Type12_ToothID_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothID_2013(child, RecordType));
                }
                else if (child.Name == Type12_OriginalSystemEncodingText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_OriginalSystemEncodingText_2013(child, RecordType));
                }
                else if (child.Name == ToothDataADAReferenceCodeList.Type12_ToothDataADAReferenceCodeList_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ToothDataADAReferenceCodeList.Type12_ToothDataADAReferenceCodeList_2013(child, RecordType));
                }
                else if (child.Name == Type12_TransmittedToothEncodingText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_TransmittedToothEncodingText_2013(child, RecordType));
                }
                else if (child.Name == Type12_ToothIDCertaintyCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothIDCertaintyCode_2013(child, RecordType));
                }
                else if (child.Name == Type12_ToothDataAdditionalDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothDataAdditionalDescriptiveText_2013(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    // A child that matches no known name and is not named
                    // SharedConstants.CommentId becomes an UndefinedElement tagged with this
                    // field's Info, so it stays in Elements.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// The inherited tests run first, so the conditional result is appended to Results after
        /// theirs.
        /// </summary>
        public override void Test()
        {
            // Run regular tests.
            base.Test();

            // Test conditional for tdrr.
            AddTestConditionalTdrr();
        }

        protected void AddTestConditionalTdrr()
        {
            // TestNameFormat builds the id that labels this check's Result.
            string id = TestNameFormat("Conditional-TDR-TDRR");
            var TDR = Type12_ToothDataRecordingDate_2013.Info;
            var TDRR = Type12_ToothDataRecordingDateEstimateRange_2013.Info;
            // Both lookups pass false, and their results go straight into the conditions without
            // being reduced to a single element.
            var tdrPresentFlag = GetElementsByNameAndType<ValueElement>(TDR, false);
            var tdrrPresentFlag = GetElementsByNameAndType<ValueElement>(TDRR, false);
            var tdrPresentCond = new Conds.CondElementPresent(TDR, tdrPresentFlag, false);
            // Both conditions are built the same way, each with false as its last argument.
            var tdrrUnPresentCond = new Conds.CondElementPresent(TDRR, tdrrPresentFlag, false);

            // The TDRR condition is passed first and the TDR condition second, so TDRR is the "if"
            // side and TDR the "then" side. Swapping the arguments changes which element the rule
            // depends on.
            Result cr = ConditionalTests.TestIfThen(id, tdrrUnPresentCond, tdrPresentCond);
            Results.Add(cr);
        }

        new public static readonly Xml_Information Info = new Xml_Information("ToothDataDetail", Xml_Namespace.Biom);
    }
}
