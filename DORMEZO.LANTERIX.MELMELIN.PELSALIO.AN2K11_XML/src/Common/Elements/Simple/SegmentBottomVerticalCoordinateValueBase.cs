/*
 * Describes a bottom vertical coordinate as a numeric value element of 1 to 5 digits with mnemonic
 * BVC. The caller supplies the field number, so one class can serve several fields. TestValue
 * checks the number against a lower bound and 99999, the largest 5-digit value. The lower bound
 * comes from the optional constructor argument.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class SegmentBottomVerticalCoordinateValueBase : ValueElement
    {
        public SegmentBottomVerticalCoordinateValueBase() { }

        /// <summary>
        /// This constructor leaves _minValidValue at 0, so the range checked is 0 to 99999.
        /// </summary>
        public SegmentBottomVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "BVC";
        }

        /// <summary>
        /// Readonly, so only the four-argument constructor can set it.
        /// </summary>
        private readonly uint _minValidValue;
        /// <summary>
        /// For example, minValidValue 1 makes TestValue pass the bounds 1 and 99999.
        /// </summary>
        public SegmentBottomVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum, uint minValidValue)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "BVC";
            _minValidValue = minValidValue;
        }

        public override void Test()
        {
            base.Test();
        }
        protected override Result TestValue()
        {
            string valueTitle = TestNameFormat(ValueTitle, null);
            // AllowWhiteSpace controls how the raw text is read before the range check.
            string valueString = GetValueString(AllowWhiteSpace);
            return AssertTest.InclusiveRange(eLevel.L1, valueTitle, valueString, _minValidValue, 99999);
        }
        public static readonly Xml_Information Info = new Xml_Information("SegmentBottomVerticalCoordinateValue", Xml_Namespace.Biom);
    }
}
