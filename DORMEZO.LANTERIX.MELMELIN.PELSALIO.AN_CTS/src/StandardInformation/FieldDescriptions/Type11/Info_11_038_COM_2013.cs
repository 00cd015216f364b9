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
    /// contains comments describing items not specifically related to data elsewhere in the audio record
    /// </summary>
    public class Info_11_038_COM_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum length 1 with no upper bound (null), and any Unicode character is
                // allowed. An empty value still fails the length check.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Conditional status: checked only when the comment element is present.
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
                return "Comments";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 38 is shared by several elements, so the mnemonic distinguishes this
                // comment element from Type-11 field 51 comments.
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
                return "COM";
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
                // Opaque places no constraint on content, so only the character rule above is
                // enforced for free text.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }
}
