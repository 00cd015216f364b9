/*
 * Builds an organization identification element from XML by wrapping each child element in a typed
 * object. The constructor sets the list of allowed children before it calls Refine, which reads
 * that list. Each direct child whose qualified name matches IdentificationID.Info becomes an
 * IdentificationID, comment nodes are skipped, and any other child is kept as an UndefinedElement
 * tagged with this element's Info. The value description comes from a fixed description class
 * keyed by record type.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    /// <summary>
    /// Lets XmlSerializer recognize the child types held in Elements when this element is
    /// serialized.
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class OrganizationIdentificationBase : ValueElement
    {
        public OrganizationIdentificationBase() { }

        public OrganizationIdentificationBase(XElement root, uint recType)
            : base(root, recType)
        {
            // Must be set before Refine runs, because Refine matches children against this list.
            ValidSubElements = new List<Xml_Information>() { IdentificationID.Info };
            Refine();
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "OrganizationIdentification",
                Xml_Namespace.Nc
                );

        /// <summary>
        /// A new description object is built on every read, from the current RecordType.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_XX_004_SRC_2011(RecordType); } }

        /// <summary>
        /// Sealed, so the call from the constructor always runs this body and never a derived
        /// override.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                // Several matching children each add their own IdentificationID, and none are
                // merged.
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
