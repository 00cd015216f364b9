/*
 * Represents optional field 28 (mnemonic DME), a value element whose text is limited to exactly
 * two alphabetic characters. The XElement constructor passes that character constraint to the
 * ValueElement base and sets the field's identity and occurrence bounds. TestValue then narrows
 * the accepted values to a fixed list of two codes and reports the result at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    /// <summary>
    ///     00968 IrisImageMissingReasonCode
    /// </summary>
    public class Type17_IrisImageMissingReasonCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information
            (
            "IrisImageMissingReasonCode",
            Xml_Namespace.Biom
            );

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageMissingReasonCode()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageMissingReasonCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints
            (
                2,
                2,
                new Alphabetic()
            ))
        {
            FieldNumber = 28;
            Mnemonic = "DME";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        ///     Prepares validation of this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Only the two listed codes pass this check, even though the character constraint allows
        /// any two letters.
        /// </summary>
        public override Result TestValue()
        {
            var path = TestNameFormat("Value");
            // Example: "MA" meets both the two-letter constraint and this list, while "AB" meets
            // the character constraint but fails here.
            var rules = new[] { "MA", "UC" };
            // The value is compared as the text returned by GetValueString, not as a parsed value.
            var val = GetValueString();
            return AssertTest.MemberOf(eLevel.L1, path, val, rules);
        }
    }
}
