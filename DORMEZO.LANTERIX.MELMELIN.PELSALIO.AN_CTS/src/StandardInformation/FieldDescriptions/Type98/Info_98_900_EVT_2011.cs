/*
 * Describes record 98, field 900 under mnemonic EVT: a mandatory alphabetic string whose value
 * must be one of four fixed words. Both constraint getters build their objects anew on each read,
 * including the word list.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98
{
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_98_900_EVT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The numbers 5 and 9 fit the listed words: Added has 5 letters and Corrupted has 9,
            // with Deleted at 7 and Modified at 8 between them.
            get { return new CharacterConstraints(5, 9, new Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // The trailing false is passed to MemberOf as given; a new List<string> is made per
            // read, so no list instance is shared between callers.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "Added", "Modified", "Deleted", "Corrupted" }, false)); }
        }

        public override string Mnemonic
        {
            get { return "EVT"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Event"; }
        }

        public override uint FieldNumber
        {
            get { return 900; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }
    }
}
