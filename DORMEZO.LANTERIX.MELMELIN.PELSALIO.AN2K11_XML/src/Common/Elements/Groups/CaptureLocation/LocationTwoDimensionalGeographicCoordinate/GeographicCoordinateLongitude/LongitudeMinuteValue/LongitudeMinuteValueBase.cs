/*
 * Defines the longitude-minutes value: field 998 with mnemonic LGM, which may appear at most once.
 * Its text is limited by the character constraints and then range-checked by TestValue at level
 * L1.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue
{
    using Classes;
    using Classes.Elements;
    using Library;
    using Library.Classes;
    using Library.Enumerations;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using System.Xml;

    public class LongitudeMinuteValueBase : ValueElement
    {
        public LongitudeMinuteValueBase()
        {
        }

        #region Initialization
        public LongitudeMinuteValueBase(XmlNode root, uint recType)
            : base(root, recType,
                   new CharacterConstraints(1,8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = 998;
            Mnemonic = "LGM";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public static readonly Xml_Information Info = new Xml_Information("LongitudeMinuteValue", Xml_Namespace.Nc);
        #endregion

        public override void Test()
        {
            base.Test();
        }
        protected override Result TestValue()
        {
            string name = TestNameFormat(ValueTitle);
            // The bounds 0.0 and 60.0 go to InclusiveRangeLower, and the value string is read with
            // the element's AllowWhiteSpace setting.
            return AssertTest.InclusiveRangeLower(eLevel.L1, name, GetValueString(AllowWhiteSpace), 0.0, 60.0);
        }
    }
}
