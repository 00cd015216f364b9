/*
 * Models an image reference identification whose XML children are split into typed sub-elements.
 * The constructor uses the base class without a character constraint or field number, sets the
 * single allowed child name, and then calls Refine, which wraps each child of the root node.
 * ValueDescriptions builds a new Info_XX_002_IDC_2011 from the record type on every read.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    //<xs:element name="ImageReferenceIdentification" type="biom:IdentificationType">
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageReferenceIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageReferenceIdentification", Xml_Namespace.Biom);

        public ImageReferenceIdentificationBase()
        { }

        /// <summary>
        /// ValidSubElements must be set before Refine is called, since Refine reads it for every
        /// child.
        /// </summary>
        public ImageReferenceIdentificationBase(XElement root, uint recType)
            : base(root, recType)
        {
            ValidSubElements = new List<Xml_Information>
                                   {
                                       IdentificationID.Info,
                                   };
            this.Refine();
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_XX_002_IDC_2011(RecordType);
            }
        }

        #region Implementation of RefineableElement

        /// <summary>
        /// Sealed, so subclasses cannot change how children are wrapped even though the constructor
        /// calls it. A child whose qualified name matches IdentificationID.Info becomes an
        /// IdentificationID, and the comment node named by SharedConstants.CommentId is dropped.
        /// Any other child becomes an UndefinedElement tagged with this element's Info.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        #endregion
    }
}
