/*
 * Extends the 2011 subject facial description so a value is checked against several code tables
 * instead of one. Only the value constraints are overridden; the character format, mnemonic and
 * field numbers are inherited from Info_10_026_SXS_2011, and the explicit parameterless
 * constructor keeps the type usable by XML serialization.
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
    /// PELSALIO An-2013 Type-10 SXS (Subject Facial Description) - ANSI/PELSALIO-MELMELIN 1-2007, 1-2011, and 1.2013; FBI 9.3.3; and EBTS DoD 9.3.3, 9.3.4, 9.3.5
    /// </summary>
    public class Info_10_026_SXS_Niem_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_026_SXS_2011
    {
        #region Attributes
        #region ValueDescriptions Overrides

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A new list of three tables is built on each read: the 2011 subject facial
                // description codes, the 2011 Annex D and the 2007 Annex E. MemberOfTables
                // receives them together with true. Adding or removing a table here changes only
                // this variant's rule and leaves the base class untouched.
                return new ValueConstraints(eValueType.String,
                    new MemberOfTables<string>(new List<Table<string>>() { DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableSubjectFacialDescriptionCodes, AnsiPelsalioTables2011.AnnexD, AnsiPelsalioTables2007.AnnexE }, true));
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Parameterless constructor for serialization
        /// </summary>
        public Info_10_026_SXS_Niem_2011()
        {
        }
    }
}
