/*
 * Holds the quality algorithm vendor identification as a four-character hexadecimal value.
 * Construction stores the caller's field number and a fixed mnemonic, allows IdentificationID as
 * the only sub-element, and parses the children at once. During that parse, comment nodes are
 * skipped and unknown children are kept as UndefinedElement. TestValue delegates to a hexadecimal
 * range test with bounds 0 and 65535.
 */
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class QualityAlgorithmVendorIdentificationBase : ValueElement
    {
        public QualityAlgorithmVendorIdentificationBase()
        {

        }

        /// <summary>
        /// Exactly four hex digits are required, and four hex digits span 0000 to FFFF, which is 0
        /// to 65535, the same bounds that TestValue passes.
        /// </summary>
        public QualityAlgorithmVendorIdentificationBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(4, 4, new Hexadecimal()))
        {
            FieldNumber = fldNum;
            Mnemonic = "QAV";

            ValidSubElements = new System.Collections.Generic.List<Xml_Information>()
            {
                IdentificationID.Info
            };
            Parse();
        }

        public override void Test()
        {
            base.Test();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode n in RootNode.ChildNodes)
            {
                // IdentificationID is the sole valid sub-element, so any name match here builds an
                // IdentificationID.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == n.Name))
                {
                    Elements.Add(new IdentificationID(n, RecordType));
                }
                else if (n.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    Elements.Add(new UndefinedElement(n, Info, RecordType));
                }
            }
        }

        protected override Library.Classes.Result TestValue()
        {
            return ValueElementTests.TestHexValueRange(this, 0, 65535);
        }

        public static readonly Xml_Information Info = new Xml_Information("QualityAlgorithmVendorIdentification",
            Xml_Namespace.Biom);
    }
    
}
