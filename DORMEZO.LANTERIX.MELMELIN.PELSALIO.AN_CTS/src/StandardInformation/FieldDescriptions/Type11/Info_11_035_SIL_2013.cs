/*
 * Describes the mandatory SIL list for record type 11, field 35. It shares field 35 with PTY and
 * matches the field 32 and 33 SIL descriptions in every getter except FieldNumber, so any edit
 * here belongs in those two as well.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_035_SIL_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Uses the same 1 to 4199999 length bounds and the same one-byte NumericSpecial
            // argument as the other SIL descriptions.
            get { return new CharacterConstraints(1, 4199999, new NumericSpecial(new byte[] { 124 })); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Segment Identifier List"; }
        }
        public override uint FieldNumber
        {
            get { return 35; }
        }
        public override string Mnemonic
        {
            get { return "SIL"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Each '|'-separated entry is tested against "0" to "999999"; for 0|999999, both
            // entries sit exactly on the bounds.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "999999", false, false, '|')); }
        }

        #endregion
    }

}
