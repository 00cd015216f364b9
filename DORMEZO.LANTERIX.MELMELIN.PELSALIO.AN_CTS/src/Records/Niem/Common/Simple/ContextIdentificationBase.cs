/*
 * Models one value element read from an XML node. The base constructor gets the node, the record
 * type and a rule of one to three numeric characters. The constructor then sets the field number
 * and the ACN mnemonic, names IdentificationID as the one accepted child, and calls Refine to sort
 * the node's children into Elements. TestValue checks the value text separately against a numeric
 * range.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{



    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ContextIdentificationBase : ValueElement
    {
        /// <summary>
        /// Element name and namespace; Refine also passes this as the parent information of every
        /// UndefinedElement it creates.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContextIdentification", Xml_Namespace.Biom);
        public ContextIdentificationBase() { }
        /// <summary>
        /// When a caller omits fldNum it defaults to 995.
        /// </summary>
        public ContextIdentificationBase(XmlNode root, uint recType, uint fldNum = 995) :
            base(root, recType, new CharacterConstraints(minLength: 1, maxLength: 3, charType: new Numeric())) // inclusive Range 1-255
        {
            FieldNumber = fldNum;
            Mnemonic = "ACN";
            // Must be assigned before Refine runs, because Refine compares each child's name
            // against this list.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Refine();
        }
        public override void Test() => base.Test();
        /// <summary>
        /// Three digits allow values up to 999, so this range check is what rejects 256 to 999. A
        /// zero value also falls outside, since the lower bound is 1.
        /// </summary>
        public override Result TestValue() =>
            AssertTest.InclusiveRange(Level, (string)TestNameFormat("Value"), GetValueString(), 1u, 255);
        /// <summary>
        /// Sealed, so the call from the constructor cannot reach a subclass override.
        /// </summary>
        public sealed override void Refine()
        {
            // A child whose full name matches becomes an IdentificationID. A node named
            // SharedConstants.CommentId is skipped, and any other child is kept as an
            // UndefinedElement. Elements is appended to and not cleared here.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
