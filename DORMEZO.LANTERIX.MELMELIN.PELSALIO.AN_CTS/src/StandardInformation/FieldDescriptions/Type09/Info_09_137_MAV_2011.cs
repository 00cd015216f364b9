/*
 * Defines the MAV item of record type 9, field 137, a mandatory minutia angle. It combines a
 * Numeric character constraint of up to three digits with a String-typed range. The constraint
 * objects are created anew on each property read, so the class keeps no state.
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
    public class Info_09_137_MAV_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The upper bound of 3 covers the three digits of "179", the largest value the
                // range allows.
                return new CharacterConstraints((uint)1, (uint)3, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Minutia Angle"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)137; }
        }
        public override string Mnemonic
        {
            get { return "MAV"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range runs from "0" to "179", written as strings because the value type is
                // String.
                return new ValueConstraints(eValueType.String,
                    new InclusiveRange("0", "179", false, false));
            }
        }

        #endregion

        #endregion
    }
}
