namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12
{
    using CharacterConstraints;
    using CharacterConstraints.CharacterTypes;

    using FieldDescriptions.Common;

    /// <summary>
    /// The content / purpose of this field is to contain open-ended textual information.
    /// </summary>
    public class Info_12_047_CON_2013 : Info_XX_047_CON_2013
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // The text has at least one character and no upper limit. Only the format and record
            // type are set here, and the rest comes from Info_XX_047_CON_2013.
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
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 12;
            }
        }
    }
}
