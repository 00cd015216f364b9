/*
 * Holds the impression capture category of a fingerprint image as a numeric value of 1 to 2
 * characters, with field number 3 and mnemonic IMP. TestValue passes the value only when it falls
 * in one of three allowed ranges.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode
{
    public class Type04_FingerprintImageImpressionCaptureCategoryCode : ValueElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves field number, mnemonic and constraint unset.
        /// </summary>
        public Type04_FingerprintImageImpressionCaptureCategoryCode() { }

        public Type04_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "IMP";
        }

        #endregion

        #region Properties

        public static new readonly Xml_Information Info =
            new Xml_Information("FingerprintImageImpressionCaptureCategoryCode", Xml_Namespace.Biom);

        #endregion

        #region Methods

        #region Test

        public override void Test()
        {
            base.Test();
        }

        #endregion Test

        #region TestValue

        public override Result TestValue()
        {
            var testName = TestNameFormat("Value");
            // The ranges are 0 to 3, the single value 8 and 20 to 29: for example 2, 8 and 25
            // pass, while 5, 12 and 30 do not. The largest allowed value, 29, still fits the
            // two-character limit.
            var range =
                new List<ValueRange>
                {
                    new ValueRange(0, 3),
                    new ValueRange(8, 8),
                    new ValueRange(20, 29)
                };
            return AssertTest.MemberOfMultipleRanges(eLevel.FIVE, testName, GetValueString(false), range);
        }
        #endregion TestValue

        #endregion Methods
    }
}
