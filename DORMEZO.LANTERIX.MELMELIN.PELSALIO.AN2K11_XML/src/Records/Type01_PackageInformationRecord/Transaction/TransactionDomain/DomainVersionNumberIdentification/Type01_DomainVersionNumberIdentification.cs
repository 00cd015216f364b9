/*
 * Models an optional (0 to 1) ASCII-printable value element, field 13 with mnemonic DVN, that can
 * also carry IdentificationID children. The constructor sets its metadata and the list of accepted
 * child names, then calls Parse. Parse turns matching children into IdentificationID, skips
 * comment nodes and keeps every other child as an UndefinedElement. Value testing is handed to the
 * shared opaque-value test.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDomain.DomainVersionNumberIdentification
{
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01_DomainVersionNumberIdentification : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("DomainVersionNumberIdentification", Xml_Namespace.Biom);

        #region Constructors

        public Type01_DomainVersionNumberIdentification(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, null, new AsciiPrintable()))
        {
            // Replaces the record type passed to the base with the Type-1 record's, so every child
            // built in Parse gets Type-1 whatever the recType argument was.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 13;
            Mnemonic = "DVN";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Must be assigned before Parse runs, because Parse reads it to decide which children
            // it recognizes.
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };

            Parse();
        }

        public Type01_DomainVersionNumberIdentification() { }
        #endregion

        #region Methods

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Any name in ValidSubElements produces an IdentificationID, so adding a different
                // entry to that list would still build IdentificationID objects.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
