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
    /// identifies the speaker using an ID List (Record) in the containing transaction. The reference uses the employ mark as a separator character and the order of the references correspond to the 
    /// LSLs in the Segment Duration field Table 44. This element is mandatory for samples encoded using the file-type codes “LU” or “HU”, and conditional for samples from the same SPL encoded using numeric codes 9 
    /// through 15.
    /// </summary>
    public class Info_11_038_SIL_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The 124 matches the '|' separator used in the list range below. The 4199999
                // limit bounds the whole list rather than each identifier.
                return new CharacterConstraints(1, 4199999, new NumericSpecial(new byte[] { 124 }));
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, unlike the conditional elements around it, so its absence is an error
                // from this description.
                return eCondition.Mandatory;
            }
        }
        /// <summary>
        /// gets field description's content description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Segment Identifier List";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 38 is shared by several elements, so the mnemonic "SIL" identifies this
                // one.
                return 38;
            }
        }
        /// <summary>
        /// gets field description's mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "SIL";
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
                // Each '|' separated identifier must lie in 0 to 999999. For example, "5|123456"
                // is two entries, and "1000000" fails on range.
                return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "999999", false, false, '|'));
            }
        }
    }
}
