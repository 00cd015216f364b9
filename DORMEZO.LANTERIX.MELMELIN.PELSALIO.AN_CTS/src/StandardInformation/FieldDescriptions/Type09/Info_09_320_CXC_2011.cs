/*
 * Describes mandatory field 320, CXC, of record type 9: one to five numeric characters whose value
 * must lie from 0 to 99999.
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
    public class Info_09_320_CXC_2011 : ValueDescriptions
    {
        /// <summary>
        /// This field is Mandatory, while CDI, which shares number 320, is Dependent.
        /// </summary>
        public override uint FieldNumber { get { return 320; } }
        public override string ContentDescription { get { return "X Coordinate"; } }
        public override string Mnemonic { get { return "CXC"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        /// <summary>
        /// The five-character limit and the upper bound 99999 agree: any five-digit value is within
        /// range, and "100000" is already too long.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }
        /// <summary>
        /// The bounds are passed as strings, "0" and "99999", as in every InclusiveRange shown
        /// here.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MUST be between 0 and 99999
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999"));
            }
        }
    }
}
