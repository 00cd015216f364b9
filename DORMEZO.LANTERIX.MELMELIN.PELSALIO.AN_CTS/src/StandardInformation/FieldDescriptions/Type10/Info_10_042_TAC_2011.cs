/*
 * Describes record-type-10 field 42 with mnemonic TAC and a Dependent condition code. A value must
 * be 4 to 8 alphabetic characters and one of eight fixed words listed inline, typed as a string.
 * No table lookup is involved, so changing the allowed classes means editing the list here.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_042_TAC_2011 : ValueDescriptions
	{
		#region properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // 4 and 8 are the lengths of the shortest and longest allowed words, FLAG and
                // ABSTRACT. Adding a shorter or longer word needs these bounds changed too.
                return new CharacterConstraints(
                    4,
                    8,
                    new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The words are all upper case. False is passed as MemberOf's second argument, as
                // in the FPT description.
                return new ValueConstraints(
                    eValueType.String,
                    new MemberOf(new List<string> { "HUMAN", "ANIMAL", "PLANT", "FLAG", "OBJECT", "ABSTRACT", "SYMBOL", "OTHER" }, false));
            }
        }

        /// <summary>
        /// Three letter mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "TAC"; }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        /// <summary>
        /// Content/Field Description
        /// </summary>
        public override string ContentDescription
        {
            get { return "Tattoo Class"; }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get { return 42; }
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
