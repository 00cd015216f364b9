/*
 * Narrows the 2011 compression algorithm description for 2013 by overriding only the character
 * format and the value constraints; the mnemonic, condition, description, field number 11 and
 * record type 10 are inherited unchanged from Info_10_011_CGA_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// An-2013 (9.2.2) Type-10 Field 11 CGA: Compression Algorithm
    /// </summary>
    public class Info_10_011_CGA_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_011_CGA_2011
    {
        #region Attributes
        #region ValueDescriptions Overrides
        /// <summary>
        /// Gets the CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same bounds 3 and 5 as the 2011 base, but with the Alphanumeric_An2K13 character
                // type in place of Alphanumeric.
                return new CharacterConstraints(3, 5, new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Gets the ValueConstraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The accepted codes are a fixed list built on each read instead of the 2011
                // table. Every entry fits the bounds 3 and 5 above, from JP2 and PNG at 3
                // characters to JPEGB and JPEGL at 5, so any added code should be checked against
                // those bounds too.
                var set = new List<string>() { "NONE", "JPEGB", "JPEGL", "JP2", "JP2L", "PNG" };
                return new ValueConstraints(eValueType.String,
                    new MemberOf(set, false));   // Code - JPEGB, JPEGL, JP2, JP2L - See 3.2.11, PNG
            }
        }

        #endregion

        #endregion
    }

}
