/*
 * Describes the optional PITU part of record-type-10 field 25, with a fixed field number and no
 * constructor state. Its character rule takes 1 or 2 digits. Its value rule is a non-negative
 * integer from "0" to "90". ROLU and YAWU alongside use the same rules, and field 25 is also
 * returned by ROL, so the mnemonic is what tells these descriptions apart.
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
	public class Info_10_025_PITU_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two characters is the width of the upper bound 90. Unlike the ROL description,
                // no extra byte is listed beside the digits.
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
                // Typed as NonNegativeInteger with "0" as the lower bound, so zero lies inside the
                // range here, unlike the coordinate fields that start at "1".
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
            get { return "PITU"; }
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
            get { return "Uncertainty in Degrees for Pitch"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Same value as ROL, ROLU and YAWU. Only Mnemonic, ContentDescription and CondCode
            // separate these descriptions.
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
