/*
 * Parses an image segment identifier element that carries a numeric value and may hold an
 * IdentificationID child. The constructor sets the field number, the mnemonic and the list of
 * accepted child names, and only then calls Refine. Refine turns each child node into an
 * IdentificationID or an UndefinedElement. TestValue supplies a range check on the element's own
 * value. The caller chooses the field number and mnemonic, which default to 997 and RSP.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation.ImageSegmentIdentification
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;    
    
    /// <summary>
    /// Lists the two child types Refine can create so that XmlSerializer recognises them.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class SourceImageSegmentIdentificationBase : ValueElement
    {
        // Empty Constructor
        public SourceImageSegmentIdentificationBase()
        {
        }
        
        // XML Constructor
        public SourceImageSegmentIdentificationBase(XElement root, uint recType, uint fldNum = 997, string mnem = "RSP")
            : base(
               root,
               recType,
               new CharacterConstraints(
                   1,
                   2,
                   new Numeric()))
        {
            // SourceRepresentationBase.RefineRsp builds this class with the defaults, so entries
            // found there report as field 997 with mnemonic RSP.
            FieldNumber = fldNum;
            Mnemonic = mnem;
            // Refine reads this list, so it must be assigned before the call below. Any name added
            // here would also be wrapped as an IdentificationID, because Refine has only that one
            // branch for matches.
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info,
            };

            // Last constructor step. Refine is sealed, so a subclass cannot change how children
            // are parsed.
            Refine();
        }

        /// <summary>
        /// Method to Refine an XML Node into an XElement
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var n in RootNode.Elements())
            {
                // The lambda on the next line captures this local.
                var node = n;
                // Matching uses the namespace-qualified name, so an IdentificationID element in
                // any other namespace falls through to the undefined branch.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // An unrecognised child is kept as an UndefinedElement tagged with this
                    // class's Info rather than dropped. Only nodes named SharedConstants.CommentId
                    // are skipped silently.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            // Adds no checks of its own beyond the base tests.
            base.Test();
        }

        /// <summary>
        /// Function to test the range of the value
        /// </summary>
        /// <returns>Test Result</returns>
        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            // Checks the value string at level L1 against the inclusive range 1 to 99. For
            // example, "1" and "99" pass, while "0" and "100" fail. The result is reported under
            // the name built from "Value".
            return AssertTest.InclusiveRange(
                eLevel.L1,
                name,
                GetValueString(),
                1u,
                99);
        }

        /// <summary>
        /// Key compared with child node names in SourceRepresentationBase to decide when to create
        /// this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageSegmentIdentification", Xml_Namespace.Biom);
    }
}
