/*
 * Describes record-type-10 field 27 with mnemonic SEC, under a fixed field number. A value must be
 * exactly three alphabetic characters and, typed as a string, belong to the 2011 eye color code
 * table. The condition code is Dependent rather than Mandatory or Optional, and this class carries
 * no rule saying what it depends on.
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
	public class Info_10_027_SEC_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum are both 3, so a two- or four-letter code fails the
                // character rule whatever the table holds.
                return new CharacterConstraints(
                    3,
                    3,
                    new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MemberOfTable takes one table with two true flags. The FPC description instead
                // passes a list of three tables to MemberOfTables.
                return new ValueConstraints(
                    eValueType.String,
                    new MemberOfTable<string>(AnsiPelsalioTables2011.Table17EyeColorCodes, true, true));
            }
        }

        /// <summary>
        /// Three letter mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "SEC"; }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // Dependent appears here and on TAC. The other descriptions shown use Mandatory or
            // Optional.
            get { return eCondition.Dependent; }
        }

        /// <summary>
        /// Content/Field Description
        /// </summary>
        public override string ContentDescription
        {
            get { return "Subject Eye Color"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get { return 27; }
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
