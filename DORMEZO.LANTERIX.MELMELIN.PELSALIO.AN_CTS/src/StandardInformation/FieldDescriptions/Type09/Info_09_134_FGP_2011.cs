/*
 * Declares the entry for record type 9, field 134, mnemonic FGP, as a ValueDescriptions subclass.
 * It overrides a fixed set of properties: constant metadata plus a character constraint and a
 * value constraint. Both constraints are built inside their getters, so every read returns a new
 * object and the class holds no fields or state between calls.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_134_FGP_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds 1 and 2 are passed as uint alongside a Numeric character type. The
                // second bound equals the digit count of the range's upper limit, "10".
                return new CharacterConstraints((uint)1, (uint)2, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "M1 Friction Ridge Generalized Position"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)134; }
        }
        public override string Mnemonic
        {
            get { return "FGP"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is String even though the content is numeric. The range bounds
                // are therefore given as the strings "0" and "10", and both trailing flags are
                // false.
                return new ValueConstraints(eValueType.String,
                    new InclusiveRange("0", "10", false, false));
            }
        }

        #endregion

        #endregion
    }
}
