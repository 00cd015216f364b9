using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

/// <summary>
/// StandardInformation.FieldDescriptions.Type12 classes contain information pertaining to field definitions within a Type-12 high resolution grayscale texture/facial & other body part image record
/// as defined in the 2011 version of the ANSI / PELSALIO-MELMELIN standard
/// </summary>
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// contains a single code that categorizes the examiner’s qualifications for forensic facial image comparison, as defined by the analyst, 
    /// where a laboratory may classify training and qualifications different from SWGFAST standard. The expected value reference is 
    /// expanded in Annex A to indicate the category of the orginal analysis, although that is not currently defined in SWGFAST. The numeric 
    /// is reserved for future CCPO tracked category codes
    /// </summary>
    public class Info_12_003_FACC_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one character from the Alphabetic_An2K13 set, so a multi-letter code
                // fails on length before the membership test runs.
                return new CharacterConstraints(1, 1, new Alphabetic_An2K13());
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional: absence is not reported by this description.
                return eCondition.Optional;
            }
        }
        /// <summary>
        /// gets field description's content description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Forensic Analyst Category Code";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 3 of the Type-12 record, not to be confused with the Type-11 descriptions
                // beside it.
                return 3;
            }
        }
        /// <summary>
        /// gets field description's mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "FACC";
            }
        }
        /// <summary>
        /// gets field description's type code
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // Record type 12, unlike the Type-11 classes in the neighbouring files.
                return 12;
            }
        }
        /// <summary>
        /// gets field decription's data content value constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only M, D, A, T or O are accepted. The list is inline rather than a shared
                // table, so adding a category means editing it here. Case handling is decided by
                // the MemberOf flag and character set, not by this list.
                return new ValueConstraints(eValueType.String, new MemberOf(new System.Collections.Generic.List<string> { "M", "D", "A", "T", "O" }, false));
            }
        }
    }
}
