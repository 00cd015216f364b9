/*
 * Narrows the parent tooth-code field so that a value is one code from the Section 9 table, not a
 * '|'-separated list of them. The character rule drops '|' and caps the length at 30, and the
 * table test checks the whole value. Mnemonic, condition, field number and record type come
 * unchanged from the parent.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_12_010_TARC_Niem_2013 : Info_12_010_TARC_2013
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each read builds a new constraint object. For example, a value of 31 characters, or
            // one holding '|', fails this check.
            get
            {
                return
                    new CharacterConstraints(
                        3,
                        30,
                        new NumericSpecial(
                            new[]
                                {
                                    (byte)'.'
                                }));
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The parent splits on '|' with ListMemberOfTable, but this test looks up the
                // entire string as a single table member.
                return
                        new ValueConstraints(
                        eValueType.String,
                        new MemberOfTable<string>(
                            AnsiAda_1058.ListOfSection9Codes, 
                            true, 
                            true));
            }
        }


    }
}
