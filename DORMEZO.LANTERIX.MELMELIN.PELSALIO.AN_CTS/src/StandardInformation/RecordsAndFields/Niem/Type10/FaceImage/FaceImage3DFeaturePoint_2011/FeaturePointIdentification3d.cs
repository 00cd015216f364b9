/*
 * Models the identification of a 3D face feature point as a value element whose content may hold
 * IdentificationID children. The XElement constructor fills ValidSubElements with the accepted
 * names and then calls Refine. Refine walks the direct child elements and adds an IdentificationID
 * for each name found in that list. It adds an UndefinedElement for anything else that does not
 * match the comment id.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011
{
    [XmlInclude(typeof(Info_10_032_FPC_2011))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class FeaturePointIdentification3d : ValueElement
    {
        public static new readonly Xml_Information Info = new("FeaturePointIdentification",Xml_Namespace.Biom);
        public FeaturePointIdentification3d()
        {
        }

        public FeaturePointIdentification3d(XElement root, uint recType, uint fldNum) : base(root, recType, fldNum)
        {
            // This list must be set before Refine runs, since Refine reads it to decide which
            // children are recognized.
            ValidSubElements = new List<Xml_Information>
                                   {
                                       IdentificationID.Info
                                   };
            Refine();
        }

        /// <summary>
        /// Each read returns a fresh Info_10_032_FPC_2011.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_032_FPC_2011();

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                List<Xml_Information> subElements = ValidSubElements.ToList();
                // Any match creates an IdentificationID, whichever entry matched, so names added
                // to ValidSubElements would also be built as IdentificationID.
                if (subElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                // comments and white space are not tracked
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown elements are kept, with this type's Info passed along, instead of
                    // being dropped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            base.Test();
        }
    }
}
