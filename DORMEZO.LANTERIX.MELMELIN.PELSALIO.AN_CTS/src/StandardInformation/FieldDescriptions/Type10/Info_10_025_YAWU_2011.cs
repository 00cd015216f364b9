/*
 * Describes the optional YAWU part of record-type-10 field 25, fixed to that field number, with no
 * constructor. A value must be 1 or 2 numeric characters and a non-negative integer from "0" to
 * "90". PITU and ROLU alongside carry the same two rules. ROL returns the same field number, so
 * the mnemonic, not the number, separates these descriptions.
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
	public class Info_10_025_YAWU_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The 1-to-2 window covers every value from 0 to 90. For example, "90" is two
                // characters and "100" would fail on length.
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
                // Zero is the lower bound, so "0" is within range. The type NonNegativeInteger
                // differs from the PositiveInteger used by the coordinate descriptions.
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
            get { return "YAWU"; }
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
            get { return "Uncertainty in Degrees for Yaw"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Same as PITU, ROLU and ROL. Keeping the four equal keeps them all under field 25.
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
