/*
 * Reuses the common comment field description Info_XX_020_COM_2011 for Type-10 records. It
 * overrides the character format and places the field at number 38 in record type 10; the
 * mnemonic, condition, description and value rules come from that base class.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// [AN-2011] (), Type-10 [AN-2011], field 38 COM: Comment
    /// </summary>
    public class Info_10_038_COM_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_020_COM_2011
    {
        #region Attributes
        #region ValueDescriptions Overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new rule is built on each read with bounds 1 and 126 and the Unicode character
                // type, replacing whatever format the common base defines.
                return new CharacterConstraints(1, 126, new Unicode());
            }
        }


        /// <summary>
        /// Gets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Fixed at 38 for Type-10 whatever number the common base returns, because this
                // override takes precedence for instances of this class.
                return 38;
            }
        }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
        #endregion
        #endregion
    }
}
