/*
 * Describes the mandatory ROL part of record-type-10 field 25, with a fixed field number. Unlike
 * the optional uncertainty parts of the same field, it admits negative values. The character rule
 * takes 1 to 4 characters of digits plus one listed extra byte. The value is an integer in the
 * range "-180" to "180".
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
	public class Info_10_025_ROL_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Four characters is the length of the bound "-180", the widest value the range
                // gives. The byte array lists the one character accepted beside digits.
                return new CharacterConstraints(
                    1,
                    4,
                    new NumericSpecial(new byte[] { 45 }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The type is Integer, where PITU, ROLU and YAWU use NonNegativeInteger. This
                // matches a range whose lower bound is negative.
                return new ValueConstraints(
                    eValueType.Integer,
                    new InclusiveRange("-180", "180"));
            }
        }

        /// <summary>
        /// Three letter mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "ROL"; }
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
            get { return "Roll Angle"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Shared with PITU, ROLU and YAWU. Among these, only this description is Mandatory.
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
