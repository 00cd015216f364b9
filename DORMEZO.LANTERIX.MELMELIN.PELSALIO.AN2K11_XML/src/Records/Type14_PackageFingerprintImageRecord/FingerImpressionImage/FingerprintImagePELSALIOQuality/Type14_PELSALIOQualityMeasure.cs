/*
 * Models a quality score stored as 1 to 3 numeric digits. The value is accepted only if it falls
 * in either of two separate value ranges. The constructor sets the field number and the mnemonic.
 * TestValue builds the ranges on each call and checks the value against them, while Test adds only
 * the base class checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImagePELSALIOQuality
{
    public class Type14_PELSALIOQualityMeasure : ValueElement
    {
        //<biom:PELSALIOQualityMeasure>
        public static readonly Xml_Information Info = new Xml_Information("PELSALIOQualityMeasure", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        public Type14_PELSALIOQualityMeasure() { }

        public Type14_PELSALIOQualityMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 22;
            Mnemonic = "IQS";
        }

        #endregion -------- Constructors --------

        #region -------------- Test -------------

        public override void Test()
        {
            base.Test();
        }

        #region -------- Custom Test Methods --------
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            // Two separate ranges are accepted, and the gap between them is not; for example, 3
            // falls in the first range, 254 in the second, and 100 or 6 in neither.
            var validValues = new List<ValueRange>()
            {
                new ValueRange(1,5),
                new ValueRange(254,255)
            };
            var val = GetValueString(AllowWhiteSpace);

            // The value is passed as a string, and MemberOfMultipleRanges checks it against both
            // ranges at level L1.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, testName, val, validValues);
        }

        #endregion ------ Custom Test Methods --------
        #endregion ----------- Test ------------
    }
}
