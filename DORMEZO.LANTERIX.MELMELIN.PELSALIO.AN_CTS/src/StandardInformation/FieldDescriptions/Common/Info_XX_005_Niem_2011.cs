/*
 * Follows the shape of Info_XX_005_2011, with a caller-supplied record type, mnemonic and
 * description for mandatory field 5. Here the value is exactly ten characters of digits plus the
 * one extra byte, 45, that NumericSpecial is given. The Y and YM subclasses reuse everything here
 * and change only this character format.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_005_Niem_2011 : ValueDescriptions
    {
        /// <summary>
        /// Set only by the three-argument constructor; after the parameterless one they stay null
        /// and 0.
        /// </summary>
        private readonly string _desc;
        private readonly string _mnem;
        private readonly UInt32 _recType;

        public Info_XX_005_Niem_2011() { }

        public Info_XX_005_Niem_2011(UInt32 recordType, string mnem, string desc)
        {
            _recType = recordType;
            _mnem = mnem;
            _desc = desc;
        }

        /// <summary>
        /// Leading zeros must pass because every value has a fixed ten-character width.
        /// </summary>
        public override bool AllowLeadingZeros => true;

        /// <summary>
        /// The byte array lists what NumericSpecial accepts besides digits, so editing it changes
        /// which non-digit characters pass here and in both subclasses.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(10, 10, new NumericSpecial(new[] { (byte)45 }));

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => _desc;

        public override UInt32 FieldNumber => 5;

        public override string Mnemonic => _mnem;

        public override UInt32 RecordType => _recType;

        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Complex());
    }
}
