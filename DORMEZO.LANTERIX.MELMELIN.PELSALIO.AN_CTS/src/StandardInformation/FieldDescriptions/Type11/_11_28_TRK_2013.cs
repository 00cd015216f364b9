/*
 * Holds two descriptions for record type 11, field 28, though the file name mentions only TRK. TRK
 * is a Dependent '|'-separated list of track and channel numbers, each from 0 to 9999, and TST is
 * an optional tagged start time of exactly 14 numeric characters. Both classes return constants or
 * new objects from their getters and keep no state.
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

    public class Info_11_028_TRK_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Allows lengths from 1 to 49994 characters, using the same NumericSpecial
            // construction as the SIL lists.
            get { return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] { 124 })); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Track and Channel Number List"; }
        }
        public override uint FieldNumber
        {
            get { return 28; }
        }
        public override string Mnemonic
        {
            get { return "TRK"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // The upper bound "9999" is lower than the SIL lists' "999999"; in 3|10000, the entry
            // 10000 lies outside it.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "9999", false, false, '|')); }
        }

        #endregion
    }

    /// <summary>
    /// This is the second description in the file, also for field 28, so a search by file name for
    /// TST would not find it.
    /// </summary>
    public class Info_11_028_TST_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Both bounds are 14, so a 13-digit input already fails the character format.
            get { return new CharacterConstraints(14, 14, new Numeric()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Tagged Start Time"; }
        }
        public override uint FieldNumber
        {
            get { return 28; }
        }
        public override string Mnemonic
        {
            get { return "TST"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Pairs String with a Complex test instead of Opaque, the only use of Complex among
            // these descriptions.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }

        #endregion
    }

    
}
