namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue
{
    using System.Xml;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

    /// <summary>
    /// Value of a latitude seconds element in the Nc namespace. It is 1 to 8 characters of digits
    /// and a period, so a decimal part such as "59.12345" (eight characters) fits.
    /// </summary>
    public class LatitudeSecondValueBase : ValueElement
    {
        #region Static Metadata
        /// <summary>
        /// Specifies Xml representation <see cref="Information"/>.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                            "LatitudeSecondValue",
                                                            Xml_Namespace.Nc);

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="LatitudeSecondValueBase"/> class.</summary>
        public LatitudeSecondValueBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LatitudeSecondValueBase"/> class.
        /// </summary>
        /// <param name="root">
        /// The root node.
        /// </param>
        /// <param name="recType">
        /// The record type.
        /// </param>
        public LatitudeSecondValueBase(XmlNode root, uint recType)
            : base(
                root, 
                recType, 
                new CharacterConstraints(
                    1, 
                    8,
                    new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            // The field number is fixed at 998 in this class rather than supplied by the owner.
            FieldNumber = 998;
            Mnemonic = "LTS";

            // Cardinality
            CardinalityMin = 0;
            // Optional, and at most one occurrence.
            CardinalityMax = 1;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The test value.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            // message test
            string testName = this.TestNameFormat(ValueTitle, null);

            // The bounds are doubles, unlike the integer bounds for yaw and horizontal position,
            // because the period makes fractional seconds possible. The check is ExclusiveRange,
            // not the InclusiveRange used elsewhere in these fields.
            return AssertTest.ExclusiveRange(eLevel.L1, testName, this.GetValueString(this.AllowWhiteSpace), 0d, 60d);
        }

        #endregion
    }
}
