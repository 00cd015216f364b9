namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle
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
    /// Field 25 (YAW): 1 to 4 characters of digits and a dash, with a numeric value from -180 to
    /// 180. The four-character limit is exactly what "-180" needs.
    /// </summary>
    public class Type10_PoseYawAngleMeasure : ValueElement
    {
        #region Static Metadata
        /// <summary>
        /// Specifies Xml representation <see cref="Information"/>.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                            "PoseYawAngleMeasure",
                                                            Xml_Namespace.Biom);
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseYawAngleMeasure"/> class.
        /// </summary>
        public Type10_PoseYawAngleMeasure()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseYawAngleMeasure"/> class.
        /// </summary>
        /// <param name="root">
        /// The root node.
        /// </param>
        /// <param name="recType">
        /// The record type.
        /// </param>
        public Type10_PoseYawAngleMeasure(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    4,
                    new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            // The field number is fixed here, not taken from a caller, so this element always
            // reports as field 25.
            FieldNumber = 25;
            Mnemonic = "YAW";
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

            // get the value for value and length testing
            string value = GetValueString(this.AllowWhiteSpace);

            // Both ends are inclusive: -180 and 180 pass, while -181 and 181 fail. The value
            // string is passed unparsed to InclusiveRange.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, -180, 180);
        }
        #endregion
    }
}
