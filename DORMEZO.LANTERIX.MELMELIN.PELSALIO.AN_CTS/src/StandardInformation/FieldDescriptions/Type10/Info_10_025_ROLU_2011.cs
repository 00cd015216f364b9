/*
 * Describes the optional ROLU part of record-type-10 field 25, with a fixed field number and no
 * stored state. A value is 1 or 2 numeric characters and a non-negative integer between "0" and
 * "90". The PITU and YAWU descriptions carry the same rules, while ROL shares the field number but
 * allows signed values, so only the mnemonic distinguishes ROLU from them.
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
	public class Info_10_025_ROLU_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The two-character maximum equals the width of 90, the largest value the range
                // gives. Plain Numeric lists no extra byte, in contrast to ROL's NumericSpecial.
                return new CharacterConstraints(
                    1,
                    2,
                    new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A fresh constraint is built on each read. Zero sits inside the range, so an
                // uncertainty of "0" meets the bounds.
                return new ValueConstraints(
                    eValueType.NonNegativeInteger,
                    new InclusiveRange("0", "90"));
            }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "ROLU"; }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        /// <summary>
        /// Content/Field Description
        /// </summary>
        public override string ContentDescription
        {
            get { return "Uncertainty in Degrees for Roll"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Field 25 is shared with PITU, ROL and YAWU. Changing it here alone would split ROLU
            // from the rest of that field.
            get { return 25; }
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
