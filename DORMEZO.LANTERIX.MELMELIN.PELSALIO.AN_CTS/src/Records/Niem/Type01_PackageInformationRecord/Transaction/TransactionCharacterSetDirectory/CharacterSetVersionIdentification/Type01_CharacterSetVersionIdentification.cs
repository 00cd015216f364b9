/*
 * Represents the optional CharacterSetVersionIdentification element, allowed zero or one time,
 * whose children are expected to be IdentificationID elements. The XML constructor sets the
 * cardinality and the list of valid children, then calls Refine. Refine turns each child node into
 * an IdentificationID when its name matches the list and skips comment nodes. Any other node is
 * kept as an UndefinedElement tagged with this element's Info.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using System.Linq;

    /// <summary>
    /// Type 1 PIR, Section 8.2.2 Character Set Directory,  Char.18
    /// Character Set Version Identification
    /// This field is defined in American National Standard X3.4-1998, Character Set and Encoding.
    /// <para>Deleted Tag: CSV</para>
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    public class Type01_CharacterSetVersionIdentification : ValueElement
    {
        public Type01_CharacterSetVersionIdentification(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Must be set before Refine runs, because Refine matches child names against this
            // list.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Refine();
        }
        public Type01_CharacterSetVersionIdentification()
        { }

        public static readonly Xml_Information Info = new Xml_Information("CharacterSetVersionIdentification", Xml_Namespace.Biom);

        override public ValueDescriptions ValueDescriptions => new Info_01_015_CSV_2011();

        /// <summary>
        /// Sealed because the constructor calls it, so derived classes cannot change this pass.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    // Any match becomes an IdentificationID, since that is the only entry in the
                    // list; a repeated child is added once per occurrence.
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord.UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
