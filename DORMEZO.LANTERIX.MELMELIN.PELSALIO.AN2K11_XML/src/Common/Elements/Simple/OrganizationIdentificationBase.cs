/*
 * Value element for an organization-identification node whose value sits in an IdentificationID
 * child. By default it is labelled field 4, mnemonic SRC, and it requires at least one Unicode
 * character. Parse wraps each child that matches IdentificationID as that type, skips comment
 * nodes, and wraps every other child as UndefinedElement. The value itself is checked as an opaque
 * value. Subclasses change the field number, mnemonic and constraints after this constructor, and
 * those changes leave the parsed children in place.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class OrganizationIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("OrganizationIdentification", Xml_Namespace.Nc);

        public OrganizationIdentificationBase() : base()
        {        }
        /// <summary>
        /// Parse runs inside this constructor, so it happens before any derived constructor body.
        /// Children therefore get the RecordType given here, while later changes to FieldNumber or
        /// Mnemonic don't affect them.
        /// </summary>
        public OrganizationIdentificationBase(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, null, new Unicode()))
        {
            FieldNumber = 4;
            Mnemonic = "SRC";
            ValidSubElements = new List<Xml_Information> {IdentificationID.Info};
            Parse();            
        }
        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }
        /// <summary>
        /// The method is sealed, so every subclass keeps this child handling. A child matches when
        /// its Name equals a listed element's fully qualified name.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId) 
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
