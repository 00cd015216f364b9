/*
 * Keeps every rule of Info_XX_002_IDC_2011, including the 0 to 99 range and RecordType. The
 * difference is that the field is expected as exactly one binary character instead of one or two
 * digits.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_002_IDC_2011_Binary : Info_XX_002_IDC_2011
    {
        public Info_XX_002_IDC_2011_Binary() { }

        public Info_XX_002_IDC_2011_Binary(UInt32 recordType) : base(recordType) { }

        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 1, new Binary());
    }
}
