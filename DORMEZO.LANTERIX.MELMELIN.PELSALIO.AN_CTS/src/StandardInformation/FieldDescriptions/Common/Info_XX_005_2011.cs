/*
 * Describes field 5 as a mandatory string of exactly eight digits whose record type, mnemonic and
 * description are all supplied by the caller, which lets one class serve several records. Leading
 * zeros are allowed, and the content test is handed to Complex.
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
    public class Info_XX_005_2011 : ValueDescriptions
    {
        /// <summary>
        /// These three readonly fields are set only by the three-argument constructor. After the
        /// parameterless one the strings stay null and the record type stays 0, and
        /// ContentDescription, Mnemonic and RecordType return those values.
        /// </summary>
        private readonly string _description;
        private readonly string _mnem;
        private readonly UInt32 _recType;

        public Info_XX_005_2011() { }

        public Info_XX_005_2011(UInt32 recordType, string mnem, string desc)
        {
            _recType = recordType;
            _mnem = mnem;
            _description = desc;
        }

        /// <summary>
        /// Needed because the width is fixed, so an eight-digit value such as 01234567 must still
        /// pass with its leading 0.
        /// </summary>
        public override bool AllowLeadingZeros => true;

        public override CharacterConstraints CharFormat => new CharacterConstraints(8, 8, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => _description;

        public override UInt32 FieldNumber => 5;

        public override string Mnemonic => _mnem;

        public override UInt32 RecordType => _recType;

        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Complex());
    }
}
