/*
 * Holds a printable ASCII identifier of 1 to 15 characters that is also parsed for child elements.
 * The constructor sets the field number and mnemonic IPT, names IdentificationID as the accepted
 * child, then calls Refine to fill Elements. The value is judged by
 * ValueElementTests.TestOpaqueValue, not by a numeric range or a table lookup.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageSegmentInternalIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageSegmentInternalIdentification",
            Xml_Namespace.Biom);
        public ImageSegmentInternalIdentificationBase() { }
        /// <summary>
        /// When omitted, fldNum defaults to 16.
        /// </summary>
        public ImageSegmentInternalIdentificationBase(XmlNode root, uint recType, uint fldNum = 16) :
            base(root, recType, new CharacterConstraints(1, 15, new AsciiPrintable()))
        {
            FieldNumber = fldNum;
            Mnemonic = "IPT";
            // Must be assigned before Refine runs, because Refine matches each child's name
            // against this list.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Refine();
        }
        public override void Test() => base.Test();
        /// <summary>
        /// Sealed, so the call from the constructor cannot dispatch to a subclass. An unknown child
        /// is not dropped; it is kept as an UndefinedElement with this class's Info as its parent
        /// information.
        /// </summary>
        public sealed override void Refine()
        {
            // Comment nodes named SharedConstants.CommentId produce no element at all.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
        /// <summary>
        /// Only TestOpaqueValue judges the value here. The limits of 1 to 15 printable ASCII
        /// characters come from the constructor's character constraint.
        /// </summary>
        public override Result TestValue() =>
            ValueElementTests.TestOpaqueValue(this, "");
    }
}
