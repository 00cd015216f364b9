/*
 * Gives the rules for record type 17, field 16, mnemonic IST: a mandatory single digit that must
 * be 0 or 1. It shares field number 16 and record type 17 with the IHO and IVO descriptions. It
 * differs from them in mnemonic, description and its two-member value list. No state is held, and
 * constraints are rebuilt on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// IST - Specific Scan Type
    /// </summary>
    public class Info_17_016_IST_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // One numeric character, so only the digits 0 to 9 pass the format, and the list below
            // trims them to two.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only two members, unlike the 0 to 2 range that IHO and IVO use for the same
                // field number. So "2" lies inside their range but outside this list.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                                            new MemberOf(new System.Collections.Generic.List<string>()
                                                             {
                                                                 "0", 
                                                                 "1"
                                                             }));
            }
        }

        public override string Mnemonic
        {
            get { return "IST"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Specific Scan Type"; }
        }

        public override uint FieldNumber
        {
            get { return 16; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
