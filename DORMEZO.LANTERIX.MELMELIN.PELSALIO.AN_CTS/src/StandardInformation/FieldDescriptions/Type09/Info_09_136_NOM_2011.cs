/*
 * Supplies the constant description of record type 9, field 136, mnemonic NOM. It marks the field
 * mandatory and pairs a Numeric character constraint with a non-negative integer range. Each
 * constraint getter constructs a fresh object per call, and nothing is cached.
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
    public class Info_09_136_NOM_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The second bound, 4, matches the number of digits in the range's upper limit,
                // 9999.
                return new CharacterConstraints((uint)1, (uint)4, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            // The text is identical to the ContentDescription of Info_09_134_FGP_2011.
            get { return "M1 Friction Ridge Generalized Position"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)136; }
        }
        public override string Mnemonic
        {
            get { return "NOM"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This entry is typed NonNegativeInteger rather than String. Its lower bound is
                // "1", so a value of 0 falls below the range, unlike FGP, whose range starts at
                // "0".
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new InclusiveRange("1", "9999", false, false));
            }
        }

        #endregion

        #endregion
    }
}
