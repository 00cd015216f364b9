using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

/// <summary>
/// StandardInformation.FieldDescriptions.Type11 classes contain information pertaining to field descriptions within a Type-11 varuable resolution testure/facial & other body part image record
/// as defined in the 2011 version of the ANSI / PELSALIO-MELMELIN standard
/// </summary>
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    /// <summary>
    /// contains the speech style codes as defined in Annex F of ANSI/PELSALIO-MELMELIN 1-2011 Update: 2013. A speech style code describes the manner in which the speech was spoken with respect to the speaker’s 
    /// intelligibility or voice quality.
    /// </summary>
    public class Info_11_037_STY_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two digits only, so the character check alone rejects any table code
                // above 99 before the table lookup runs.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Conditional like the other field 37 items: checked only when the element is
                // present.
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
                return "Speech Style Code";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 37 is shared with SPL, T2C, VES and VSC, and the mnemonic distinguishes
                // them.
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
                return "STY";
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
                // The value must be a member of the speech style code table. The table's uint keys
                // must fit in the two-digit limit above, or those codes can never pass the
                // character check.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableSpeechStyleCodes, true, true));
            }
        }
    }
}
