/*
 * Describes the mandatory WID part of record-type-10 field 41, a fixed field number it shares with
 * HGT. The two have the same rules. Characters are 1 to 3 digits plus one listed extra byte. The
 * value is a positive integer checked by GreaterThan with "1" and a true flag. There is no
 * constructor and no stored state.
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
	public class Info_10_041_WID_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The three-character maximum means a value written in digits alone can be at most
                // 999.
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
                // GreaterThan supplies only a lower bound. The length window above is what limits
                // how large a width can be.
                return new ValueConstraints(
                    eValueType.PositiveInteger,
                    new GreaterThan("1",true));
            }
        }

        /// <summary>
        /// Three letter mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "WID"; }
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
            get { return "Width"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            // Shared with HGT, so both must keep 41 for the pair to stay under one field.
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
