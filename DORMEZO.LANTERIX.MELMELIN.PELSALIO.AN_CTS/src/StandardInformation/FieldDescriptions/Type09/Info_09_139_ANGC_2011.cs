/*
 * Supplies the fixed limits that apply to subfield ANGC of field 139 in type 9 records. Every
 * property getter returns either a constant or a newly built constraint object. The one-to-three
 * digit numeric format and the 0 to 179 range work together: "45" passes both, "200" fits the
 * format but fails the range, and "1000" fails the format.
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
    /// <summary>
    /// Describes subfield ANGC of field 139. Its limits match MAV in field 137.
    /// </summary>
    public class Info_09_139_ANGC_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three digits hold the top value, 179.
                return new CharacterConstraints((uint)1, (uint)3, new Numeric());
            }
        }
        /// <summary>
        /// Mandatory, like every other subfield description in this group.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Angle of the Core"; }
        }
        /// <summary>
        /// Together with RecordType 9 and Mnemonic ANGC, this number identifies the subfield
        /// described here.
        /// </summary>
        public override uint FieldNumber
        {
            get { return (uint)139; }
        }
        public override string Mnemonic
        {
            get { return "ANGC"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        /// <summary>
        /// The bounds match MAV, but the value type here is NonNegativeInteger, where MAV uses
        /// String.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Values from 0 to 179 are accepted. Values from 180 to 999 fit the three-digit
                // format but fail this range.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new InclusiveRange("0", "179", false, false));
            }
        }

        #endregion

        #endregion
    }
}
