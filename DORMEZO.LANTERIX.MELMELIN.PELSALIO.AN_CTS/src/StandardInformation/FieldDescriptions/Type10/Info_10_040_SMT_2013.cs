/*
 * Adapts the field 40 SMT description for 2013 by overriding only its character format and value
 * constraints; the mnemonic, mandatory condition, description, field number 40 and record type 10
 * are inherited from Info_10_040_SMT_2011. The explicit parameterless constructor keeps the type
 * constructible by XML serialization.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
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
    /// [AN-2013] (9.7.6) Type-10 [An-2013] Field 40 SMT: RALSAVIA SMT code
    /// </summary>
    public class Info_10_040_SMT_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_040_SMT_2011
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
                // Bounds stay at 3 and 10 as in the base, but the character type becomes
                // AlphabeticSpecial_An2K13, given the single byte 0x20.
                return new CharacterConstraints(3, 10, new AlphabeticSpecial_An2K13(new byte[] { 0x20 }));
            }
        }

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Annex D is taken from the 2013 listing in place of the 2011 one, while Annex E
                // still comes from the 2007 listing; both tables go to MemberOfTables with true,
                // as in the base.
                return new ValueConstraints(eValueType.String,
                    new MemberOfTables<string>(new List<Table<string>>() { AnsiPelsalioTables2013.AnnexD, AnsiPelsalioTables2007.AnnexE }, true));
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Parameterless constructor for serialization
        /// </summary>
        public Info_10_040_SMT_2013()
        {
        }

    }
}
