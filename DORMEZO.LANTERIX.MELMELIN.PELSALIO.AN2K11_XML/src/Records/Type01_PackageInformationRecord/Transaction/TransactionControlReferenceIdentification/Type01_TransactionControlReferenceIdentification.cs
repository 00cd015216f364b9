/*
 * Models the optional transaction control reference field of the package information record as a
 * value element that must hold at least one alphanumeric character. The constructor sets the
 * field's metadata, names IdentificationID as the only expected child, and then parses the node's
 * children. Children that match become IdentificationID elements, comment nodes are skipped, and
 * anything else is kept as an UndefinedElement. Value testing is handed to the shared opaque-value
 * test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionControlReferenceIdentification
{
    /// <summary>
    /// XmlInclude lists the runtime types that Elements can hold, so XmlSerializer can write them
    /// through the base-typed collection.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class Type01_TransactionControlReferenceIdentification : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("TransactionControlReferenceIdentification", Xml_Namespace.Biom);

        public Type01_TransactionControlReferenceIdentification()
        {
        }

        /// <summary>
        /// ValidSubElements must be assigned before Parse runs, because Parse matches each child
        /// against it. Parse is sealed, so this call from the constructor cannot reach a subclass
        /// override.
        /// </summary>
        public Type01_TransactionControlReferenceIdentification(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, null, new Alphanumeric()))
        {
            // After this line RecordType is the package-information record's type, whatever
            // recType was passed to the base constructor.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 10;
            Mnemonic = "TCR";
            // A minimum of 0 and a maximum of 1 mean the field may be absent and may appear at
            // most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };

            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                    continue;
                }
                // Comment nodes produce no element. Any other unrecognised child is kept as an
                // UndefinedElement tagged with this field's Info.
                if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
