/*
 * Models an identification value of one or two numeric characters, range-checks it, and parses
 * child IdentificationID nodes. The XmlNode constructor passes the character constraint to the
 * base class, sets the field metadata and the allowed sub-element, then calls Parse. TestValue
 * supplies the value check, with bounds 0 and 99.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification
{
    /// <summary>
    /// An identifying number  that is assigned to each IDENTIFICATION field in the transaction that contains user
    /// data
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    public class Type01_ImageReferenceIdentification : ValueElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no metadata and parses nothing.
        /// </summary>
        public Type01_ImageReferenceIdentification()
        {
        }

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        /// <param name="root">
        /// Xml Node that contains ImageReferenceIdentification element.
        /// </param>
        /// <param name="recType">
        /// PELSALIO associated Record Type.
        /// </param>
        /// <exception cref="An2K11_XmlException.">
        /// Standard Exception is thrown if <paramref name="root"/> is null.
        /// </exception>
        public Type01_ImageReferenceIdentification(XmlNode root, uint recType)
            : base(
                root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Replaces the recType passed to the base constructor with the Type 1 record type
            // before Parse hands it to the sub-elements.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 3;

            Mnemonic = "IDC";

            // Must be set before Parse, because Parse reads it to recognise valid children.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Parse();
        }

        #region Description

        public static readonly Xml_Information Info = new Xml_Information("ImageReferenceIdentification", Xml_Namespace.Biom);

        #endregion

        #region Requirements

        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            var annotation = GetValueString(AllowWhiteSpace);

            // Checks the value string against the inclusive bounds 0 and 99 at level L1. The test
            // name is built from ValueTitle and An2K11_Xml.Niem.
            return AssertTest.InclusiveRange(eLevel.L1, testName, annotation, 0u, 99);
        }

        #endregion

        #region Add Sub Elements

        /// <summary>
        /// Parse the different sub elements
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // ValidSubElements holds only IdentificationID.Info, so any match is built as an
                // IdentificationID. Other non-comment children become UndefinedElement.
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
