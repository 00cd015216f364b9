/*
 * Wraps the PhysicalFeatureReferenceIdentification element as a value element. The constructor
 * fixes its field number, its mnemonic, its single allowed child and a cardinality of 0 to 1.
 * Refine turns the children into IdentificationID or UndefinedElement objects, and TestValue
 * checks the value string against the range 1 to 255.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureReferenceIdentification
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class Type10_PhysicalFeatureReferenceIdentification : ValueElement
    {
        #region Static Fields

        /// <summary>
        /// Name and Biom namespace of this element, also given as the parent information to
        /// UndefinedElement children.
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("PhysicalFeatureReferenceIdentification", Xml_Namespace.Biom);

        #endregion

        public Type10_PhysicalFeatureReferenceIdentification()
        {
        }

        /// <summary>
        /// Besides root and record type, the base receives a CharacterConstraints built from 1, 3
        /// and a Numeric character type.
        /// </summary>
        public Type10_PhysicalFeatureReferenceIdentification(XElement root, uint recType)
            : base(root, recType,
                new CharacterConstraints(1, 3, new Numeric()))
        {

            // Field number and mnemonic are the same for every instance of this class.
            FieldNumber = 39;
            Mnemonic = "T10";
            // IdentificationID is the only entry, so Refine's lookup in this list can only ever
            // produce an IdentificationID.
            ValidSubElements = new List<Xml_Information>()
            {
            IdentificationID.Info
            };

            CardinalityMin = 0;
            CardinalityMax = 1;
            Refine();
        }

        public sealed override void Refine()
        {
            // The list is copied with ToList for each child. A child named IdentificationID
            // becomes an IdentificationID, and any other child not named SharedConstants.CommentId
            // becomes an UndefinedElement.
            foreach (XElement node in RootNode.Elements())
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
        }

        #region Tests

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Uses AssertTest.InclusiveRange at level L1 on the string from GetValueString, with both
        /// ends included. For example, 1 and 255 lie inside the range, while 0 and 256 lie outside
        /// it.
        /// </summary>
        public override Result TestValue()
        {
            string title = TestNameFormat("Value");
            var value = GetValueString();
            return AssertTest.InclusiveRange(eLevel.L1, title, value, 1, 255);
        }
        #endregion
    }
}
