/*
 * Wraps the TransactionControlIdentification value element. Its ValueDescriptions come from the
 * 2011 TCN description class. Refine turns each direct child whose name is in ValidSubElements
 * into an IdentificationID. It skips comment nodes and keeps any other child as an
 * UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlIdentification
{
    [XmlInclude(typeof (IdentificationID))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type01_TransactionControlIdentification : ValueElement
    {
        public static Xml_Information Info = new Xml_Information(
            "TransactionControlIdentification", Xml_Namespace.Biom);

        public Type01_TransactionControlIdentification()
        {
        }

        public Type01_TransactionControlIdentification(XElement root, uint recType) : base(root, recType)
        {
            // ValidSubElements must be set before Refine, because Refine matches children against
            // it.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Refine();
        }

        /// <summary>
        /// Each read of this property returns a new description object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_01_009_TCN_2011();
            }
        }

        public sealed override void Refine()
        {
            var elements = RootNode.Elements();
            foreach (var node in elements)
            {
                // Checks for IdentificationID
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    // Any name in ValidSubElements is built as an IdentificationID, so adding
                    // another name to that list would also turn its nodes into IdentificationID
                    // objects.
                    Elements.Add(new IdentificationID(node, RecordType));
                    continue;
                }

                // Unknown non-comment children stay in Elements as UndefinedElement entries tagged
                // with this element's Info.
                if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
    
}
