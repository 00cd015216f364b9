/*
 * Defines the MYC item of record type 9, field 137 in its 2011 form. Apart from the mnemonic and
 * description, it mirrors the MXC entry. Info_09_137_MYC_2013 derives from this class and replaces
 * only ValueConstraints, so edits to the other overrides here apply to both.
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
    public class Info_09_137_MYC_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows up to five Numeric characters, matching the five digits of "99999".
                return new CharacterConstraints((uint)1, (uint)5, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Y Coordinate"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)137; }
        }
        public override string Mnemonic
        {
            get { return "MYC"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The type is NonNegativeInteger with bounds "1" and "99999", so a Y value of 0 is
                // below the lower bound of this 2011 range.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new InclusiveRange("1", "99999", false, false));
            }
        }

        #endregion

        #endregion
    }
}
