/*
 * Wraps an XML element whose value has the character constraints 1, 5 and the Numeric type, a
 * field number chosen by the caller and the mnemonic "QAP". The constructor sets the list of
 * accepted children and then calls Parse. Parse builds an IdentificationID for each matching
 * child, drops comment nodes and keeps every other child as an UndefinedElement. TestValue then
 * checks the value string against the inclusive range 1 to 65535 at level L1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// These two attributes let XmlSerializer handle the runtime types that Parse adds to Elements.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (IdentificationID))]
    public class QualityAlgorithmProductIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "QualityAlgorithmProductIdentification",
           Xml_Namespace.Biom);

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class' constructor.  The inherited class's
        /// default constructor cannot be public because the inherited class
        /// requires a XmlInclude attribute, which only works on public classes.
        /// </summary>
        public QualityAlgorithmProductIdentificationBase()
        {
        }

        public QualityAlgorithmProductIdentificationBase(XmlNode root, uint recType, uint fldNum)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    5,
                    new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = "QAP";
            // Parse reads this list, so it must be assigned before the call below.
            ValidSubElements = new List<Xml_Information> {IdentificationID.Info};
            Parse();
        }

        public override void Test()
        {
            base.Test();
        }

        public override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // A match is judged by name alone and always yields an IdentificationID, since
                // that is the only entry in the list; two matching children give two entries.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != "#comment")
                {
                    // System.Xml names comment nodes "#comment", so only those are dropped; other
                    // unmatched nodes, text nodes included, are kept with this element's Info
                    // passed along.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        protected override Result TestValue()
        {
            string valueTitle = TestNameFormat(ValueTitle);
            string stringValue = GetValueString(AllowWhiteSpace);
            // The bounds are inclusive, so 1 and 65535 pass, while 0 and 65536 fail.
            return AssertTest.InclusiveRange(
                eLevel.L1,
                valueTitle,
                stringValue,
                1u,
                65535);
        }
    }
}
