using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
using CharacterType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.CharacterType;
using Numeric = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode
{
    /// <summary>
    /// Definition of Type-13 Record 3.639 Field IMP (All Field 3)
    /// </summary>
    [Serializable]
    public class Type13_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        /// <summary>
        /// Requred Constructor to do base .Load Refined .Load.Overrided .Refine plus
        /// </summary>
        public Type13_FingerprintImageImpressionCaptureCategoryCode() { }

        /// <summary>
        /// Standard Constructor to create a fully populated and refined class
        /// </summary>
        /// <param name="root">XML Node tree to be based in</param>
        public Type13_FingerprintImageImpressionCaptureCategoryCode(System.Xml.XmlNode root, uint recType)
            : base(root, recType) { }

        /// <summary>
        /// Special test condition for ValueElement --ANSI INCITS Table 16. Fingerprint Image Impression Type based on CJIS Electronic Biometric Transmission Specification (EBTS)
        /// Version 10 benchmark for edition 2 of the standard.
        /// </summary>
        /// <returns></returns>
        public override Result TestValue()
        {
            string me = TestNameFormat(SharedConstants.TestNames.Value);
            var value = GetValueString();
            // The allowed codes are 4 to 7, 12 to 15, 28, 29 and 32 to 39. For example, 8, 16, 30
            // and 31 fail. A single allowed code is written as a range with equal ends.
            var anRanges = new List<ValueRange>
                {
                    new ValueRange(4, 7),
                    new ValueRange(12, 15),
                    new ValueRange(28,28),
                    new ValueRange(29,29),
                    new ValueRange(32,39)
                };

            // A value outside every range is reported at ERROR level. The raw string is checked,
            // so format problems are left to the character constraints.
            return AssertTest.MemberOfMultipleRanges(eLevel.ERROR, me, value, anRanges);
        }
    }
}
