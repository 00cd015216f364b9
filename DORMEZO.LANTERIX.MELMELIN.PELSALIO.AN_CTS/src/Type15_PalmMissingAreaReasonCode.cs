/*
 * Represents the palm missing area reason code, a value element reported under field 18 with
 * mnemonic "ABC" whose text must be one of two fixed codes.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.
    PalmprintImageMissingArea {
    public class Type15_PalmMissingAreaReasonCode : ValueElement {
        public static readonly Xml_Information Info =
            new Xml_Information("PalmMissingAreaReasonCode", Xml_Namespace.Biom);

        public Type15_PalmMissingAreaReasonCode() {
        }

        /// <summary>
        /// The base receives the node, the record type and a CharacterConstraints built from 2, 2
        /// and Alphabetic. FieldNumber and Mnemonic are set only after the base constructor
        /// returns.
        /// </summary>
        public Type15_PalmMissingAreaReasonCode(XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(2, 2, new Alphabetic())) {
            FieldNumber = 18;
            Mnemonic = "ABC";
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// The value text must be "XX" or "UP". Membership is tested at level L1, and that Result
        /// is returned.
        /// </summary>
        public override Result TestValue() {
            var name = TestNameFormat("Value");
            var validCharacterCodes = new[] {
                "XX",
                "UP"
            };
            var in1 = GetValueString();
            return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, name, in1, validCharacterCodes);
        }
    }
}
