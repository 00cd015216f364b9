/*
 * Models an image segment internal identification of one to fifteen printable ASCII characters,
 * with mnemonic IPT and a field number that defaults to 16. The constructor sets the single
 * allowed child name and calls Refine, which turns each child of the root node into an
 * IdentificationID or an UndefinedElement and skips a comment node. TestValue does not interpret
 * the value and passes it to ValueElementTests.TestOpaqueValue.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    //<xsd:element name="ImageSegmentInternalIdentification" type="biom:IdentificationType">
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageSegmentInternalIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageSegmentInternalIdentification", Xml_Namespace.Biom);

        public ImageSegmentInternalIdentificationBase()
        { }

        /// <summary>
        /// The field number and mnemonic are set before ValidSubElements and Refine.
        /// ValidSubElements must come before Refine because Refine reads it.
        /// </summary>
        public ImageSegmentInternalIdentificationBase(XElement root, uint recType, uint fldNum = 16)
            : base(root, recType, new CharacterConstraints(1, 15, new AsciiPrintable()))
        {
            FieldNumber = fldNum;
            Mnemonic = "IPT";
            ValidSubElements = new List<Xml_Information>
                                   {
                                       IdentificationID.Info,
                                   };
            this.Refine();
        }

        #region Implementation of RefineableElement

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // Only names listed in ValidSubElements become an IdentificationID. A comment node
                // is skipped, so it adds nothing to Elements, and every other name is kept as an
                // UndefinedElement carrying this element's Info.
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        #endregion

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Beyond the length and character type set by the constraint, the value gets only this
        /// opaque check here, with no range or table lookup.
        /// </summary>
        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}
