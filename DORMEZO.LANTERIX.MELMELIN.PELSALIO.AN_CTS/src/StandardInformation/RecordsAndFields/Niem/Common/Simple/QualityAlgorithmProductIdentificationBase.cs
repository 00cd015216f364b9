/*
 * Describes a product identification field whose value is limited to 1 to 5 numeric characters and
 * checked against 1 to 65535, and which may also carry identification child elements. The
 * constructor fixes the mnemonic, takes the field number and sets the allowed child list, then
 * calls Refine. Refine sorts each direct child of the root into an IdentificationID or an
 * UndefinedElement, and comment nodes add nothing.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    /// <summary>
    /// Lets XmlSerializer recognize the IdentificationID and UndefinedElement objects that Refine
    /// adds to Elements.
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class QualityAlgorithmProductIdentificationBase : ValueElement
    {
        public QualityAlgorithmProductIdentificationBase() { }

        public QualityAlgorithmProductIdentificationBase(XElement root, uint recType, uint fldNum)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 5, new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = "QAP";
            // Must come before Refine, which compares each child's qualified name with this list.
            ValidSubElements = new List<Xml_Information>() { IdentificationID.Info };
            Refine();
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "QualityAlgorithmProductIdentification",
                Xml_Namespace.Biom
                );

        /// <summary>
        /// Not sealed, so when a derived class overrides it, the constructor's call runs that
        /// override before the derived constructor body has run.
        /// </summary>
        public override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.FullyQualifiedName() != "#comment")
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            // Five digits would allow up to 99999, so this range is the tighter limit: "70000"
            // passes the character constraint but fails here, and "0" fails the lower bound.
            return AssertTest.InclusiveRange(eLevel.L1, name, GetValueString(), 1u, 65535);
        }
    }
}
