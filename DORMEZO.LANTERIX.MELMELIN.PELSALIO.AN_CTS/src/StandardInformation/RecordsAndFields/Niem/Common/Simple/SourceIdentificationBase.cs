/*
 * Parses the Biom SourceIdentification element. The constructor fixes its field number, mnemonic
 * and character constraint, names IdentificationID as the one expected child, then calls Refine to
 * turn each child node into an element object. TestValue then requires the value to fall between 1
 * and 255.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class SourceIdentificationBase : ValueElement
    {
        public new static readonly Xml_Information Info = new Xml_Information("SourceIdentification", Xml_Namespace.Biom);

        #region Constructors

        public SourceIdentificationBase()
        {
        }

        /// <summary>
        /// fldNum defaults to 997 when omitted. The base receives a CharacterConstraints built from
        /// 1, 3 and a Numeric character type instead of a field number, so FieldNumber is set in
        /// the body.
        /// </summary>
        public SourceIdentificationBase(XElement root, uint recType, uint fldNum = 997)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "SRN";
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };
            // Must come after ValidSubElements is assigned, because the filter in Refine reads
            // that list.
            Refine();
        }

        #endregion

        #region Methods

        #region Refine

        public sealed override void Refine()
        {
            // Walks the direct children in document order. IdentificationID matches are parsed as
            // such, comment nodes are dropped, and anything else is kept as an UndefinedElement
            // tagged with this element's Info. Repeated IdentificationID children each produce an
            // entry.
            foreach (XElement node in RootNode.Elements())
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

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
        }

        #endregion

        public override Result TestValue()
        {
            string tstName = TestNameFormat("Value");
            // Inclusive range check at level L1 on the value string: 1 and 255 pass, while 0 or
            // 256 fail.
            return AssertTest.InclusiveRange(eLevel.L1, tstName, GetValueString(false), 1u, 255);
        }

        #endregion
    }
}
