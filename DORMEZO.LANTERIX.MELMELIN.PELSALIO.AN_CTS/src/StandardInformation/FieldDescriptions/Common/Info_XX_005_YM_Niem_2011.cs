/*
 * Narrows Info_XX_005_Niem_2011 to exactly seven characters of digits and byte 45. It keeps the
 * caller-supplied record type, mnemonic and description, the leading-zero rule and the Complex
 * value test.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_005_YM_Niem_2011 : Info_XX_005_Niem_2011
    {
        public Info_XX_005_YM_Niem_2011() { }
        public Info_XX_005_YM_Niem_2011(UInt32 recordType, string mnem, string desc) : base(recordType, mnem, desc) { }

        public override CharacterConstraints CharFormat => new CharacterConstraints(7, 7, new NumericSpecial(new[] { (byte)45 }));
    }
}
