/*
 * Describes a vendor identification field read from XML, built through the base constructor that
 * takes a field number. Its description class is keyed by both record type and field number. After
 * setting the allowed child list, the constructor calls Refine, which turns each matching direct
 * child into an IdentificationID, skips comments, and keeps any other child as an UndefinedElement
 * tagged with this element's Info. No value test is overridden, so values are checked by the base
 * class only.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class QualityAlgorithmVendorIdentificationBase : ValueElement
    {
        public QualityAlgorithmVendorIdentificationBase() { }

        public QualityAlgorithmVendorIdentificationBase(XElement root, uint recType, uint fldNum)
            : base(
            root,
            recType,
            fldNum
            )
        {
            // Set here as well as passed to the base constructor; ValueDescriptions reads it.
            FieldNumber = fldNum;
            // Must be set before Refine, which matches children against it.
            ValidSubElements = new System.Collections.Generic.List<Xml_Information>() { IdentificationID.Info };
            Refine();
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "QualityAlgorithmVendorIdentification",
                Xml_Namespace.Biom
                );

        /// <summary>
        /// Depends on FieldNumber as well as RecordType, so the same class gets a different
        /// description at a different field number; a new object is built on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_XX_YYY_QAV_2011(RecordType, FieldNumber); } }

        /// <summary>
        /// Sealed, so the constructor's call always runs this body and never a derived one.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Only delegates to the base test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
