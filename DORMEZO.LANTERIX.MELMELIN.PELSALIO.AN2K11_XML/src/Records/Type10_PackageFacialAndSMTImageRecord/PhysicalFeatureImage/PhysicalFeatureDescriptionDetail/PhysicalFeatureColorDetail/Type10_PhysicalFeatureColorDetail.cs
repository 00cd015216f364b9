/*
 * Reads the Type-10 physical feature color container, field 43, and turns each XML child into a
 * typed element. The constructor sets the field data and names the primary color code as the one
 * mandatory child, then calls Parse. Parse walks the child nodes in document order. A primary code
 * becomes a primary code element, a secondary code becomes a numbered secondary code element, and
 * any other node becomes an UndefinedElement. Comment nodes are skipped.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail
{
    //  \\T10:PhysicalFeatureColorDetail
    //       \\\\(7.10.43\\ A container for physical feature color details.)
    //     \\T10:PhysicalFeaturePrimaryColorCode
    //       \\\\(user entered in 1 - 2 alpha format)
    //     \\T10:PhysicalFeatureSecondaryColorCode(OLV.MinimumOccurs = 0) (OLV.MaximumOccurs = 6) (7.10.44)
    //       \\\\(user entered in 1 - 2 alpha format)
    public class Type10_PhysicalFeatureColorDetail : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureColorDetail",
            Xml_Namespace.Biom);

        public Type10_PhysicalFeatureColorDetail() { }

        public Type10_PhysicalFeatureColorDetail
            (XmlNode root, uint recType)
            : base
                (root, recType)
        {
            FieldNumber = 43;
            Mnemonic = "COL";

            CardinalityMin = 0;
            CardinalityMax = 1;

            MandatoryElements = new List<Xml_Information>
            { Type10_PhysicalFeaturePrimaryColorCode.Info };

            Parse();
        }

        /// <summary>
        /// Sealed, so the call in the constructor always reaches this body and never an override in
        /// a subclass.
        /// </summary>
        public override sealed void
            Parse()
        {
            // Secondary color codes are numbered in the order they appear, starting at 2: the
            // first gets 2, the second gets 3, and so on. Each number is passed to that element's
            // constructor.
            uint cardNum = 2;
            foreach (XmlNode node in RootNode.ChildNodes)
                if (node.Name == Type10_PhysicalFeaturePrimaryColorCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeaturePrimaryColorCode(node, RecordType));
                else if (node.Name == Type10_PhysicalFeatureSecondaryColorCode.Info.FullyQualifiedElementName)
                {
                    if (cardNum > 6)
                        Elements.Add(new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, 6));
                    Elements.Add(new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, cardNum++));
                }
                else if (node.Name != "#comment")
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
    }
}
