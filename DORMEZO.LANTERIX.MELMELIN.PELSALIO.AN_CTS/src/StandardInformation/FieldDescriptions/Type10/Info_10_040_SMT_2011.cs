/*
 * Describes Type-10 field 40, mnemonic SMT, as fixed metadata and two constraint objects created
 * on each read. A value must pass the Alphabetic format with bounds 3 and 10 and be found among
 * the codes of two annex tables taken from different years of the standard table listings. The
 * class holds no state. Info_10_040_SMT_2013 derives from it, so any member left unoverridden
 * there, such as the mnemonic, mandatory condition, field number 40 and record type 10, is taken
 * from here.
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
    /// [AN-2011] (5.6.4) Type-10 [AN-2011] Field 40 SMT: RALSAVIA SMT Code
    /// </summary>
    public class Info_10_040_SMT_2011 : ValueDescriptions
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
                // Plain Alphabetic is used here; the 2013 subclass swaps it for
                // AlphabeticSpecial_An2K13 while keeping the same bounds 3 and 10.
                return new CharacterConstraints(3, 10, new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The accepted codes come from two tables passed together to MemberOfTables: Annex
                // D from the 2011 listing and Annex E from the 2007 listing. The 2013 subclass
                // keeps the 2007 Annex E but substitutes the 2013 Annex D, so edits to this list
                // do not reach it.
                return new ValueConstraints(eValueType.String,
                    new MemberOfTables<string>(new List<Table<string>>() { AnsiPelsalioTables2011.AnnexD, AnsiPelsalioTables2007.AnnexE }, true));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "SMT";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "RALSAVIA SMT Code";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 40;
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

        /// <summary>
        /// Parameterless constructor for serialization
        /// </summary>
        public Info_10_040_SMT_2011()
        {
        }

    }
}
