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
    /// indicates the distance from the center of the transducer (microphone) to the speaker recorded by the specific transducer.
    /// </summary>
    public class Info_11_038_DST_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At most five digits, matching the 99999 upper bound below, so no separate length
                // error can arise for an in-range value.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Conditional status: validated only when present.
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
                return "Transducer Distance";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 38 is shared by several elements, so the mnemonic "DST" identifies this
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
                return "DST";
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
                // Inclusive range 0 to 99999. The five-digit character limit and this bound must
                // change together, or one check will reject what the other allows.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false));
            }
        }
    }
}
