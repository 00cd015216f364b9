/*
 * Describes the mandatory HGT part of record-type-10 field 41, which shares that field number and
 * identical rules with the WID description. Its character rule takes 1 to 3 characters of digits
 * plus one listed extra byte. Its value rule types the value as a positive integer checked by
 * GreaterThan with the string "1" and a true flag.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_041_HGT_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three characters caps a digits-only value at 999.
                return new CharacterConstraints(
                    1,
                    3,
                    new NumericSpecial(new byte[] { 45 }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No upper bound is given here, so the three-character limit above is the only
                // ceiling in this description.
                return new ValueConstraints(
                    eValueType.PositiveInteger,
                    new GreaterThan( "1", true ));
            }
        }

        /// <summary>
        /// Three letter mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "HGT"; }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// Content/Field Description
        /// </summary>
        public override string ContentDescription
        {
            get { return "Height"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Same as WID. Only Mnemonic and ContentDescription separate the two descriptions of
            // field 41.
            get { return 41; }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get { return 10; }
        }

		#endregion
	}
}
