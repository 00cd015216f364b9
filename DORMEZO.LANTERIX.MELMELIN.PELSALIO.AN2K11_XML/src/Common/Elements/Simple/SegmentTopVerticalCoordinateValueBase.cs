/*
 * Holds one SegmentTopVerticalCoordinateValue and checks it. The base receives a rule of 1 to 5
 * numeric characters. TestValue then requires the value to lie between a lower bound given by the
 * caller and 99999. The field number comes from the caller, so the class can serve in any field
 * that carries this value.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class SegmentTopVerticalCoordinateValueBase : ValueElement
    {
        /// <summary>
        /// Lower bound for TestValue. Only the four-argument constructor sets it; otherwise it
        /// keeps the uint default of 0.
        /// </summary>
        private readonly uint _minValidValue;

        public static readonly Xml_Information Info = new Xml_Information(
            "SegmentTopVerticalCoordinateValue",
            Xml_Namespace.Biom
            );

        #region Constructors

        /// <summary>
        /// Parameterless form; sets no field number, mnemonic or bound.
        /// </summary>
        public SegmentTopVerticalCoordinateValueBase()
        {
        }

        /// <summary>
        /// With this constructor the range check accepts values from 0 to 99999.
        /// </summary>
        public SegmentTopVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) 
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "TVC";
        }

        public SegmentTopVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum, uint minValidValue)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "TVC";
            _minValidValue = minValidValue;
        }
        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);

            // Five numeric characters allow at most 99999, so this bound matches the character
            // rule. Example: with minValidValue 1, a value of "0" fails this test but meets the
            // character rule.
            const int maxValue = 99999;

            // The failure level is L1, and the bounds are inclusive at both ends.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, _minValidValue, maxValue);
        }
        #endregion

    }
}
