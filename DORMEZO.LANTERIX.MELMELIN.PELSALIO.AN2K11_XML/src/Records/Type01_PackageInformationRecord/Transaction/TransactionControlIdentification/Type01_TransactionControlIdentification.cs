/*
 * Reads the transaction control identification element. The constructor sets its field metadata
 * and the one allowed sub-element, then parses the XML children into typed elements. Parse reads
 * ValidSubElements, so it runs at the end of the constructor. Matching children become
 * IdentificationID, comment nodes are dropped, and any other child is kept as an UndefinedElement
 * tagged with this element's Info.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionControlIdentification
{
    /// <summary>
    /// These attributes let XmlSerializer accept the listed derived types wherever a base element
    /// type is declared.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(IdentificationID))]
    public class Type01_TransactionControlIdentification : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("TransactionControlIdentification", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets nothing.
        /// </summary>
        public Type01_TransactionControlIdentification()
        {
        }

        /// <summary>
        /// Creates the element from its XML node
        /// </summary>
        public Type01_TransactionControlIdentification(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, null, new Alphanumeric()))
        {
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 9;
            Mnemonic = "TCN";
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };
            // Parse matches children against ValidSubElements, so it must stay after that list is
            // built.
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode lNode in RootNode.ChildNodes)
            {
                // Matching compares XmlNode.Name, the qualified name, with
                // FullyQualifiedElementName exactly, so a child written with another prefix is not
                // matched and falls through to the undefined branch.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == lNode.Name))
                {
                    Elements.Add(new IdentificationID(lNode, RecordType));
                    continue;
                }
                if (lNode.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(lNode, Info, RecordType));
            }
        }

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
