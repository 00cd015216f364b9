namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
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
    /// Horizontal position value shared by several fields. The owner supplies the field number, and
    /// the value is 1 to 5 digits only, so no sign or decimal point is allowed.
    /// </summary>
    public class PositionHorizontalCoordinateValueBase : ValueElement
    {
        #region Static Metadata
        /// <summary>
        /// Specifies Xml representation <see cref="Information"/>.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                            "PositionHorizontalCoordinateValue",
                                                            Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionHorizontalCoordinateValueBase"/> class.
        /// </summary>
        public PositionHorizontalCoordinateValueBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionHorizontalCoordinateValueBase"/> class.
        /// </summary>
        /// <param name="root">
        /// The root node.
        /// </param>
        /// <param name="recType">
        /// The record type.
        /// </param>
        /// <param name="fldNum">
        /// The fld num.
        /// </param>
        public PositionHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            // Results are reported under the owning field's number, so the same class can serve
            // more than one field.
            FieldNumber = fldNum;
            Mnemonic = "HPO";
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

            // The range 0 to 99999 matches the five-digit limit. 99999 passes, and 100000 already
            // breaks the length rule. The unsigned lower bound fits the digits-only character set,
            // which admits no dash.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, 0u, 99999);
        }

        #endregion
    }
}
