namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using CharacterConstraints;
    using CharacterConstraints.CharacterTypes;

    using Enumerations;

    using ValueConstraints;
    using ValueConstraints.ValueTests;

    /// <summary>
    /// This Type-11 field contains the Basic64 representation of the high speed audio data, which are octet aligned. Meanwhile, the Error Detection and Correction (EDAC) bit is filled 
    /// with 0’s to make the record contents octet aligned. 
    /// </summary>
    public class Info_11_999_DATA_2013 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value needs at least one Base64 character and has no maximum length. This
                // rule places no size limit on the audio payload.
                return
                    new CharacterConstraints(
                        1,
                        null,
                        new Base64());
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No list of permitted values applies, because the content is encoded audio. Only
                // the Base64 character rule constrains it.
                return
                    new ValueConstraints(
                        eValueType.String,
                        new Opaque());
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "DATA";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            // This is Dependent rather than Mandatory.
            get
            {
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Voice Record Data";
            }
        }
        
        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 999;
            }
        }
    }
}
