using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04
{
    /// <summary>
    /// Describes field 4.009, the mandatory image data of a Type-4 record, as binary content of at
    /// least one byte with no upper length bound.
    /// </summary>
    public class Info_04_009_DATA_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The second argument is null, so no maximum length is set and the image may be
                // any size from one byte up.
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
                return eCondition.Mandatory;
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
                return "Image Data";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "DATA";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 4;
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
                // The value is opaque, so no content test runs on the image bytes; only the
                // character constraints apply.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
