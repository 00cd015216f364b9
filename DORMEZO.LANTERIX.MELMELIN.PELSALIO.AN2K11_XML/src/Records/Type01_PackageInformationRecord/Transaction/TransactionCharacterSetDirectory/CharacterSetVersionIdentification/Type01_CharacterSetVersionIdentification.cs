/*
 * Reads the CharacterSetVersionIdentification element as a value element for field 15 with the
 * mnemonic "CSV". Its character constraints are 1, 16 and AsciiPrintable, and zero or one
 * occurrence is allowed. The constructor fixes the record type, sets the list of accepted children
 * and then calls Parse. Parse turns matching children into IdentificationID entries, skips
 * comments and keeps anything else as an UndefinedElement, while the value itself goes through the
 * shared opaque-value check.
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

//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification
{
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    public class Type01_CharacterSetVersionIdentification : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "CharacterSetVersionIdentification",
           Xml_Namespace.Biom);

        //===============================================================================================
        public Type01_CharacterSetVersionIdentification(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    16,
                    new AsciiPrintable()))
        {
            // Whatever recType the caller passed, RecordType ends up as the package information
            // record's type, and Parse hands that value to every child it builds.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 15;
            Mnemonic = "CSV";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // This is assigned before Parse because Parse reads it to recognise IdentificationID
            // children.
            ValidSubElements = new List<Xml_Information>{IdentificationID.Info};
            Parse();
        }

        /// <summary>
        /// Called only by the inherited class' constructor.  The inherited class's
        /// default constructor cannot be public because the inherited class
        /// requires a XmlInclude attribute, which only works on public classes.
        /// </summary>
        public Type01_CharacterSetVersionIdentification()
        {
        }

        //===============================================================================================
        public sealed override void Parse()
        {
            // Because this override is sealed, the constructor's call always reaches this loop;
            // children are handled in document order, with one Elements entry for each child kept.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    // Any name match becomes an IdentificationID, since that is the only entry in
                    // ValidSubElements.
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Unmatched nodes other than those named An2K11_Xml.CommentId are kept rather
                    // than dropped, and this element's Info is passed along with them.
                    Elements.Add(new UndefinedElement(
                        node,
                        Info,
                        RecordType));
                }
            }
        }

        //===============================================================================================
        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}
