/*
 * Represents optional field 32 (mnemonic ISF), a value element that is a single numeric digit. The
 * XElement constructor gives the ValueElement base a one-character numeric constraint and sets the
 * identity and occurrence bounds. TestValue restricts that digit to two ranges and reports the
 * outcome at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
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
    ///     00978 IrisImageStorageFormatCode
    /// </summary>
    public class Type17_IrisImageStorageFormatCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information
            (
            "IrisImageStorageFormatCode",
            Xml_Namespace.Biom
            );

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageStorageFormatCode()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageStorageFormatCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints
            (
                1,
                1,
                new Numeric()
            ))
        {
            FieldNumber = 32;
            Mnemonic = "ISF";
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

        public override Result TestValue()
        {
            var path = TestNameFormat("Value");
            // The allowed values form two separate ranges, 1 through 3 and the single value 7,
            // which is why a multiple-range test is used instead of one inclusive range.
            var rules = new List<ValueRange>
            {
                new ValueRange (1, 3),
                new ValueRange (7, 7)
            };
            var val = GetValueString();
            // Example: "2" and "7" pass; "0", "5" and "9" are single digits that the character
            // constraint allows but that fall outside both ranges.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, path, val, rules);
        }
    }
}
