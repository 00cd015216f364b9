/*
 * Defines the NMN item of record type 9, field 138, a mandatory neighboring minutia index number.
 * It uses a four-character Numeric format and a NonNegativeInteger range. The constraint getters
 * construct new objects every time they are read.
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
    public class Info_09_138_NMN_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds are 1 and 4. The upper one equals the digit count of the range limit
                // "9999".
                return new CharacterConstraints((uint)1, (uint)4, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Neighboring Minutia Index Number"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)138; }
        }
        public override string Mnemonic
        {
            get { return "NMN"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range runs from "1" to "9999", the same as CMI and MAN, so all three index
                // fields reject 0 as below the lower bound.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new InclusiveRange("1", "9999", false, false));
            }
        }

        #endregion

        #endregion
    }
}
