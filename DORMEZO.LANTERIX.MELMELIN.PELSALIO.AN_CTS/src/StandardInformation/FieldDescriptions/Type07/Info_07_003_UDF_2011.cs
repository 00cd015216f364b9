using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type07
{
    /// <summary>
    /// Describes field 7.003, the optional user-defined field of a Type-7 record, whose content is
    /// checked for length only.
    /// </summary>
    public class Info_07_003_UDF_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A null maximum leaves the length unbounded, but an empty value is still rejected
                // because the minimum is one.
                return new CharacterConstraints((uint)1, null, new Binary());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Being optional, an absent field is not an error, while a present one must still
                // meet the length rule.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "User-defined Field";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "UDF";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The content is opaque, so any byte pattern of the allowed length is accepted.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
