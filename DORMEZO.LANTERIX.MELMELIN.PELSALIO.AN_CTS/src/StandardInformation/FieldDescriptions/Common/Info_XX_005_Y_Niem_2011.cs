/*
 * Narrows Info_XX_005_Niem_2011 to exactly four plain digits, so byte 45 no longer passes. The
 * record type, mnemonic, description, leading-zero rule and Complex test stay inherited.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_005_Y_Niem_2011 : Info_XX_005_Niem_2011
    {
        public Info_XX_005_Y_Niem_2011() { }
        public Info_XX_005_Y_Niem_2011(UInt32 recordType, string mnem, string desc) : base(recordType, mnem, desc) { }
        public override CharacterConstraints CharFormat => new CharacterConstraints(4, 4, new Numeric());
    }
}
