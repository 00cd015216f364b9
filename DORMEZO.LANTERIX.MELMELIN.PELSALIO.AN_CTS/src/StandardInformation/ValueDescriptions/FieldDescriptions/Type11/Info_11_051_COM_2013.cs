namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using CharacterConstraints;
    using CharacterConstraints.CharacterTypes;

    using FieldDescriptions.Common;

    /// <summary>
    /// The comment field contains open-ended textual field that can be extended within the confines of the standard. Create this field as required for the transaction between the 
    /// sender and receiver. This field is designed to be used to clarify the contents of all other fields.
    /// </summary>
    public class Info_11_051_COM_2013 : Info_XX_020_COM_2011
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // The text has a minimum length of 1 and no maximum. The mnemonic, condition and value
            // rules come from Info_XX_020_COM_2011, and only the format, field number and record
            // type change here.
            get
            {
                return
                    new CharacterConstraints(
                        1,
                        null,
                        new Unicode());
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 51;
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
    }
}
