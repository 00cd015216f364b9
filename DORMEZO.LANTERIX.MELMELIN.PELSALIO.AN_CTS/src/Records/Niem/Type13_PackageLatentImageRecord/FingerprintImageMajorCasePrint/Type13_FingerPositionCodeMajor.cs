using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StaticMethods;

using PelsalioUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StaticMethods.Utilities.PelsalioUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint
{
    /// <summary>
    /// Finger position code of a major case print, valid for 0 - 10 and 16 - 17
    /// </summary>
    [Serializable]
    public class Type13_FingerPositionCodeMajor : FingerPositionCodeBase
    {
        /// <summary>
        /// Requred Constructor to do base .Load Refined .Load.Overrided .Refine plus
        /// </summary>
        public Type13_FingerPositionCodeMajor() { }
                                                     
        /// <summary>
        /// Standard Constructor to create a fully populated and refined class
        /// </summary>
        /// <param name="root">XML Node tree to be based in</param>
        public Type13_FingerPositionCodeMajor(System.Xml.XmlNode root, uint recType)
            : base(root, recType, 14)
        {
            // Mnemonic PDF; the base constructor sets field 14.
            Mnemonic = "PDF";

            // Optional, with up to nine position codes in a major case print block.
            CardinalityMin = 0;
            CardinalityMax = 9;
        }

        /// <summary>
        /// Special test condition for ValueElement
        /// </summary>
        /// <returns></returns>
        public override Result TestValue()
        {
            string me = TestNameFormat(SharedConstants.TestNames.Value);

            // Allowed codes are 0 to 10, 16 and 17. For example, 11 to 15 and 18 fail. Unlike the
            // table lookup used for FGP and FRMP, this is a fixed range list.
            List<ValueRange> anRanges = new List<ValueRange>()
                {
                    new ValueRange(0, 10),
                    new ValueRange(16, 16),
                    new ValueRange(17, 17)
                };

            string value = GetValueString();
            // A value outside these ranges is reported at ERROR level.
            return AssertTest.MemberOfMultipleRanges(eLevel.ERROR, me, value, anRanges);
        }
    }
}
