/*
 * Wraps an identification element whose XML children are parsed into Elements. The constructor
 * names IdentificationID as the accepted child and calls Refine. Refine turns each matching child
 * into an IdentificationID, skips comment nodes, and keeps any other child as an UndefinedElement.
 * No character constraint, field number or mnemonic is set here. Value rules come from
 * Info_XX_002_IDC_2011, built with the element's RecordType.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{

    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageReferenceIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageReferenceIdentification",
            Xml_Namespace.Biom);
        public ImageReferenceIdentificationBase() { }
        /// <summary>
        /// Uses the two-argument base constructor, so no character constraint is supplied.
        /// </summary>
        public ImageReferenceIdentificationBase(XmlNode root, uint recType) : base(root, recType)
        {
            // Must be set before Refine, which compares every child name against this list.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Refine();
        }
        /// <summary>
        /// The description is built for this element's RecordType, and a new object is created on
        /// each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_XX_002_IDC_2011(RecordType);
        /// <summary>
        /// Sealed, so the constructor's call cannot reach a subclass override. Children are matched
        /// by full name.
        /// </summary>
        public sealed override void Refine()
        {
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
