/*
 * Holds a segment's right horizontal coordinate as a numeric string of one to five digits. The two
 * constructors differ only in whether a lower bound is supplied. TestValue reads the value and
 * passes it to AssertTest.InclusiveRange with that bound and 99999.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class SegmentRightHorizontalCoordinateValueBase : ValueElement
    {
        /// <summary>
        /// Lower bound used by TestValue. It stays 0 when the three-argument constructor is used,
        /// because the field is never assigned there and a uint field defaults to zero.
        /// </summary>
        private readonly uint _minValidValue;

        public SegmentRightHorizontalCoordinateValueBase()
        {

        }

        public SegmentRightHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "RHC";
        }

        public SegmentRightHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum, uint minValidValue)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "RHC";
            _minValidValue = minValidValue;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string valueTitle = TestNameFormat(ValueTitle);
            string valueString = GetValueString(AllowWhiteSpace);

            // 99999 is the largest number that five numeric digits can hold, which matches the
            // length limit set in both constructors.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, valueTitle, valueString, _minValidValue, 99999);
        }

        public static readonly Xml_Information Info = new Xml_Information("SegmentRightHorizontalCoordinateValue",
            Xml_Namespace.Biom);
    }
}
