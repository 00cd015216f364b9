/*
 * Parses a DentalHistoryDataDetail node (field 9, mnemonic HDD) into typed child elements. The
 * node constructor lets the base class take the node and record type, then records field metadata
 * and the single mandatory child. It calls Refine last, which turns each XML child into an element
 * in document order. Unrecognised children are kept as UndefinedElement entries rather than
 * dropped. The parameterless constructor sets none of this and does no parsing; XmlSerializer
 * needs it.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalHistoryDataDetail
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

    [XmlInclude(typeof(Type12_DentalHistoryAdditionalDescriptiveText_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type12_DentalHistoryADAReferenceCode_2013))]
    public class Type12_DentalHistoryDataDetail_2013 : FieldTypeElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_DentalHistoryDataDetail_2013()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        public Type12_DentalHistoryDataDetail_2013(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 9;
            Mnemonic = "HDD";
            CardinalityMin = 0;
            // Unlike the transmittal field, which sets a maximum of 1, this field leaves the
            // maximum null.
            CardinalityMax = null;
            MandatoryElements = new List<Xml_Information>() { Type12_DentalHistoryADAReferenceCode_2013.Info };
            // Refine reads RootNode and RecordType, so it must run after base(root, recType) has
            // received them.
            Refine();
        }

        public sealed override void Refine()
        {
            // Each child's Name, which for XmlNode includes any prefix, is compared as an exact
            // string with each FullyQualifiedElementName. Any difference sends the child to
            // UndefinedElement. A repeated child is added once per occurrence, because no counting
            // happens here.
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == Type12_DentalHistoryADAReferenceCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalHistoryADAReferenceCode_2013(child, RecordType));
                }
                else if (child.Name == Type12_DentalHistoryAdditionalDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalHistoryAdditionalDescriptiveText_2013(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    // Only nodes named SharedConstants.CommentId are skipped. Every other
                    // unmatched child is stored, tagged with this field's Info.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        new public static readonly Xml_Information Info = new Xml_Information("DentalHistoryDataDetail", Xml_Namespace.Biom);
    }
}
