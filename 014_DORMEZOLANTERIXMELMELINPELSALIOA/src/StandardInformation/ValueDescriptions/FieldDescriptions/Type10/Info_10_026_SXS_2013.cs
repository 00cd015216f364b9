namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    using Enumerations;
    using Exceptions;
    using Interfaces;
    using StandardInformation.Tables.AnsiPelsalioTableListing;
    using StandardInformation.Tables;
    using StandardInformation.Tables.GlobalTables;
    using StandardInformation.ValueDescriptions.CharacterConstraints;
    using StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using StandardInformation.ValueDescriptions.ValueConstraints;
    using StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using Version;
    using System;
    using System.Xml.Serialization;
    using TextOutput.Attributes;

    /// <summary>
    /// [AN-2013] (9.6.x) Type-10 [An-2013] Field 26 SXS: Subject Facial Description
    /// </summary>
    public class Info_10_026_SXS_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10.Info_10_026_SXS_2011
    {
        #region Attributes
        #region ValueDescriptions overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Only the character rule differs from the 2011 base: 3 to 20 characters of the
                // An2K13 alphabetic-special type, built with 0x20. The value tables, mnemonic,
                // condition, field number and record type are all inherited unchanged.
                return new CharacterConstraints(3, 20, new AlphabeticSpecial_An2K13(0x20));
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Parameterless constructor for serialization
        /// </summary>
        public Info_10_026_SXS_2013()
        {
        }
    }
}
