/*
 * Models an optional (0 to 1) value element, field 14 with mnemonic RAE, holding up to four
 * hexadecimal characters whose value is checked against 0 to 65535.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    public class Type17_IrisEyeRotationAngleText : Classes.Elements.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisEyeRotationAngleText", Xml_Namespace.Biom);

        #region Constructors

        public Type17_IrisEyeRotationAngleText() { }

        /// <summary>
        /// Hexadecimal limits which characters are allowed; the numeric bound comes only from
        /// TestValue.
        /// </summary>
        public Type17_IrisEyeRotationAngleText(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, 4, new Hexadecimal()))
        {
            FieldNumber = 14;
            Mnemonic = "RAE";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // 65535 is FFFF, the largest four-digit hex value, so the range check agrees with the
            // 1 to 4 character constraint; for example 1A0 reads as 416 and passes.
            return ValueElementTests.TestHexValueRange(this, 0, 65535);
        }
        #endregion
    }
}
