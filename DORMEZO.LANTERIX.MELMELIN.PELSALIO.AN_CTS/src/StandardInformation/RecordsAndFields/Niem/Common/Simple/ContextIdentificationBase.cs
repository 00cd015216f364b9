/*
 * Models a context identification value element that holds a short numeric value and splits its
 * XML children into typed sub-elements. The constructor fixes the field number, mnemonic and the
 * single allowed child name, then calls Refine, which walks the children of the root node and
 * wraps each one. TestValue then bounds the value numerically, on top of the one-to-three digit
 * character constraint passed to the base class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    //<xsd:element name="ContextIdentification" type="niem-xsd:IDType" nillable="true">
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ContextIdentificationBase : ValueElement
    {
        /// <summary>
        /// Static name and namespace of the element. Refine also passes it to every
        /// UndefinedElement it creates, so an unknown child records which parent it sat under.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContextIdentification", Xml_Namespace.Biom);

        public ContextIdentificationBase()
        { }

        /// <summary>
        /// The field number defaults to 995 when the caller gives none. ValidSubElements has to be
        /// assigned before Refine runs, because Refine reads it to decide how each child is
        /// wrapped.
        /// </summary>
        public ContextIdentificationBase(XElement root, uint recType, uint fldNum = 995)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "ACN";
            ValidSubElements = new List<Xml_Information>
                                   {
                                       IdentificationID.Info,
                                   };
            this.Refine();
        }

        #region Implementation of RefineableElement

        public sealed override void Refine()
        {
            // Each direct child becomes exactly one entry in Elements, except a node whose
            // qualified name equals SharedConstants.CommentId, which is skipped. A child matching
            // the allowed name becomes an IdentificationID, and any other name becomes an
            // UndefinedElement.
            foreach (XElement node in RootNode.Elements())
            {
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
        /// The character constraint admits "256" as three digits, but the 1 to 255 range check
        /// rejects it, so both limits together bound the value.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            return AssertTest.InclusiveRange(eLevel.L1, test, GetValueString(false), 1u, 255);
        }
    }
}
