/*
 * Type 04 finger position code: it reuses the shared base with field number 4, then sets
 * cardinality bounds 1 and 6 and widens the character constraint to 1 to 3 so that 255 can pass
 * next to 0 to 15.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition.FingerPositionCode
{
    public class Type04_FingerPositionCode : FingerPositionCodeBase
    {
        public Type04_FingerPositionCode() { }

        public Type04_FingerPositionCode(XmlNode root, uint recType) : base(root, recType, fldNum: 4)
        {
            CardinalityMin = 1;
            CardinalityMax = 6;
            // Assigned after the base constructor has run with bounds 1 and 2, so this constraint
            // replaces whatever CharFormat the base left; 255 has three digits and would not fit
            // the base's bounds.
            CharFormat = new CharacterConstraints(1, 3, new Numeric());
        }

        #region TestValue

        public override Result TestValue()
        {
            var testName = TestNameFormat("Value");
            // Allowed values are 0 through 15 or exactly 255; 16 and 254 fail.
            var range = new List<ValueRange>
                {
                    new ValueRange(0, 15),
                    new ValueRange(255, 255)
                };

            return AssertTest.MemberOfMultipleRanges(eLevel.FIVE, testName, GetValueString(false), range);
        }
        #endregion TestValue
    }
}
