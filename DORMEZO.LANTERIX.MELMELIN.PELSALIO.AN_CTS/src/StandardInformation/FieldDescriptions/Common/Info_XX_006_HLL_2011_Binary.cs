/*
 * Keeps the field number, mnemonic, condition and record type of Info_XX_006_HLL_2011 but reads
 * the value as exactly two binary characters. The range is overridden to fit that width.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_006_HLL_2011_Binary : Info_XX_006_HLL_2011
    {
        public Info_XX_006_HLL_2011_Binary() { }

        public Info_XX_006_HLL_2011_Binary(UInt32 recordType) : base(recordType) { }

        public override CharacterConstraints CharFormat => new CharacterConstraints(2, 2, new Binary());

        /// <summary>
        /// Two bytes hold at most 65535, which is 2^16 minus 1, so the upper bound drops from 99999
        /// to 65535 while 10 stays the minimum.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("10", "65535"));
    }
}
