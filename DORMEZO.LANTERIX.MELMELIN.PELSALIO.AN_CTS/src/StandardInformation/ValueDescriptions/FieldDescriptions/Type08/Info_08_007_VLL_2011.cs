/*
 * Replaces only the accepted-value rule of the shared Info_XX_007_VLL_2011_Binary description for
 * record type 8, inheriting all other properties from it.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type08
{
    public class Info_08_007_VLL_2011 : Info_XX_007_VLL_2011_Binary
    {
        /// <summary>
        /// Hands 8 to the base constructor, matching the RecordType returned by the other record
        /// type 8 descriptions.
        /// </summary>
        public Info_08_007_VLL_2011() : base(8) { }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same two ranges as the matching field 6 description. Zero stands alone, a gap
                // runs from 1 to 9 (so 7 is rejected), and acceptance resumes with the range from
                // 10 to 65535.
                List<ValueRange> valueRanges = new List<ValueRange> { new ValueRange(0, 0), new ValueRange(10, 65535) };
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfMultipleRanges(valueRanges));
            }
        }
    }
}
