/*
 * Wraps one feature point identification element of a Type-10 face image field and sorts its XML
 * children. The XML-reading constructor lists the allowed child names and then calls Refine.
 * Refine walks the children of RootNode and adds a typed element to Elements for each one.
 * Children with a recognised name become IdentificationID, comment nodes are dropped, and any
 * other child is kept as UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePoint
{
    [XmlInclude(typeof(Info_10_029_FPC_2011))]
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class FeaturePointIdentification : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        /// <summary>
        /// Element name and namespace used to match this element; UndefinedElement children created
        /// in Refine are tagged with it too.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FeaturePointIdentification",
            Xml_Namespace.Biom);

        public FeaturePointIdentification()
        {
        }

        public FeaturePointIdentification(XElement root, uint recType, uint fldNum) : base(root, recType, fldNum)
        {
            // Must be assigned before Refine runs, because Refine reads this list to decide which
            // children are recognised.
            ValidSubElements = new List<Xml_Information>()
            {
                IdentificationID.Info
            };
            Refine();
        }

        public override ValueDescriptions ValueDescriptions => new Info_10_029_FPC_2011();

        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                // Any match in ValidSubElements is built as an IdentificationID, so adding another
                // name to that list also needs its own branch here.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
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
