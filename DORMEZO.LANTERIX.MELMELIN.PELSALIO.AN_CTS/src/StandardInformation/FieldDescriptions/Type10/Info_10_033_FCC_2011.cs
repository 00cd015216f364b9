/*
 * Describes the mandatory record-type-10 field 33 with mnemonic FCC. A value must be 4 to 14
 * alphabetic characters and, typed as a string, appear in the 2011 feature contour code table. The
 * field number is fixed, so there is no constructor and no stored state. Each getter returns a
 * fresh constraint object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_033_FCC_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The 4-to-14 window checks character count and class only. A string of valid
                // length must still be a table entry to meet the value rule.
                return new CharacterConstraints(
                    4,
                    14,
                    new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the same single-table form and true, true arguments as the SEC description.
                // Only the table differs.
                return new ValueConstraints(
                    eValueType.String,
                    new MemberOfTable<string>(AnsiPelsalioTables2011.TableFeatureContourCodeDescriptions, true, true));
            }
        }

        /// <summary>
        /// Three letter mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "FCC"; }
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
            get { return "Feature Contour Code"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Fixed at 33 with no constructor argument, unlike the Common descriptions whose
            // number is passed in.
            get { return 33; }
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
