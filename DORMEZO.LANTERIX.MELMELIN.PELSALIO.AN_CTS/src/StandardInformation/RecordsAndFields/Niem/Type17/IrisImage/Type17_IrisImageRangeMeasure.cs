/*
 * Represents optional field 40 (mnemonic RAN), a value element that holds a number of one to seven
 * digits. The XElement constructor gives that numeric length constraint to the ValueElement base.
 * TestValue adds an L1 range check on the value's text.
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
    ///     00974 IrisImageRangeMeasure
    /// </summary>
    public class Type17_IrisImageRangeMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information
            (
            "IrisImageRangeMeasure",
            Xml_Namespace.Biom
            );

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageRangeMeasure()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageRangeMeasure(XElement root, uint recType) : base(root, recType, new CharacterConstraints
            (
                1,
                7,
                new Numeric()
            ))
        {
            FieldNumber = 40;
            Mnemonic = "RAN";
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
        /// Example: "0" is a single numeric digit and passes the length rule, but it is below the
        /// lower bound of 1 and fails this range test.
        /// </summary>
        public override Result TestValue()
        {
            var path = TestNameFormat("Value");
            var val = GetValueString();
            // The upper bound 9999999 is the largest seven-digit number, so the range and the
            // seven-character limit agree at the top; the u suffix makes the lower bound unsigned.
            return AssertTest.InclusiveRange(eLevel.L1, path, val, 1u, 9999999);
        }
    }
}
