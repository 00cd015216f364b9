/*
 * Represents the context identification element in the Biom namespace: a value of 1 to 3 digits
 * that must fall between 1 and 255. The constructor declares IdentificationID as the only valid
 * sub-element and then calls Parse at once, so the child list is filled before the object is
 * returned. Parse wraps each matching child as an IdentificationID. Every other child except the
 * comment node becomes an UndefinedElement tagged with this element's Info.
 */
using System;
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ContextIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContextIdentification",
            Xml_Namespace.Biom);

        public ContextIdentificationBase()
        {
        }

        /// <summary>
        /// fldNum defaults to 995 when the caller gives no field number. ValidSubElements is
        /// assigned before the Parse call because Parse checks each child name against it.
        /// </summary>
        public ContextIdentificationBase(XmlNode root, uint recType, uint fldNum = 995) : base(root, recType,
            new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "ACN";
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };
            Parse();
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            String test = TestNameFormat(ValueTitle);
            // Inclusive bounds 1 and 255: for example, 0 and 256 fail while 255 passes, and any
            // three-digit text fits the character limit.
            return AssertTest.InclusiveRange(eLevel.L1, test, GetValueString(AllowWhiteSpace), 1u, 255);
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Unrecognised children are kept as UndefinedElement entries rather than
                    // dropped; nodes named An2K11_Xml.CommentId are skipped entirely.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
