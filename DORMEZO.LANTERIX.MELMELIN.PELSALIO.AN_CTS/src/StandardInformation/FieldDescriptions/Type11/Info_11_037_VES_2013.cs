using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

/// <summary>
/// StandardInformation.FieldDescriptions.Type11 classes contain information pertaining to field descriptions within a Type-11 varuable resolution testure/facial & other body part image record
/// as defined in the 2011 version of the ANSI / PELSALIO-MELMELIN standard
/// </summary>
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    /// <summary>
    /// specifies the vocal effort scale number of a vocal utterance as defined in Annex G of ANSI/PELSALIO-MELMELIN 1-2011 Update: 2013 "Banse-Scherer Loudness Scale Table". The loudness level of a 
    /// vocal utterance is the perceived acoustic energy and depends on both the biological characteristics of the speaker and on the prosody
    /// </summary>
    public class Info_11_037_VES_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one digit, which already limits the value to 0-9. The range below
                // narrows it further.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Conditional status: checked only when present.
                return eCondition.Dependent;
            }
        }
        /// <summary>
        /// gets field description's content description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Vocal Effort Scale Number";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 37 is shared by several elements, so the mnemonic "VES" is what identifies
                // this one.
                return 37;
            }
        }
        /// <summary>
        /// gets field description's mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "VES";
            }
        }
        /// <summary>
        /// gets field description's type code
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }
        /// <summary>
        /// gets field decription's data content value constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Inclusive range 0 to 5, so a single digit of 6-9 passes the character check and
                // fails here. Widening the range past 9 would also need a longer character limit.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "5", false, false));
            }
        }
    }
}
